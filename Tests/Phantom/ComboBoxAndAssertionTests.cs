/*
 * Drives three UI pieces through the engine host. A ComboBox builds one button per item under
 * "Items" and tracks the selected index. An AssertionComponent checks a field on a frame schedule
 * on a debug build. A PhantomButton given textures after it is built draws one visible sprite of
 * the expected width.
 */
using System.Collections.Generic;
using RENNOTIA.Foundation;
using Talmevia.uGUI;
using UnityEngine;
using UnityEngine.UI;
using UnityTest;
using Xunit;

public class ComboBoxAndAssertionTests
{
	public class Score : MonoBehaviour
	{
		public bool ok = true;
	}

	[Fact]
	public void ComboBoxListsItsItemsAndRunsTheSelectedOne()
	{
		EngineHost.Reset();
		ComboBox box = new GameObject("States").AddComponent<ComboBox>();
		List<string> selected = new List<string>();
		box.AddItems(new ComboBoxItem("Nevada", () => selected.Add("NV")),
			new ComboBoxItem("Ohio", () => selected.Add("OH")),
			new ComboBoxItem("Utah", null, true, () => selected.Add("UT")));

		Transform list = box.transform.Find("Items");
		Button[] buttons = new Button[list.childCount];
		for (int i = 0; i < buttons.Length; i++)
			buttons[i] = list.GetChild(i).GetComponent<Button>();
		// Each item button's first child holds its label Text.
		Assert.Equal(new[] { "Nevada", "Ohio", "Utah" }, System.Array.ConvertAll(buttons, b => b.transform.GetChild(0).GetComponent<Text>().text));
		Assert.Equal(0, box.SelectedIndex);

		// The list is opened before Ohio and then Utah are clicked. Only Ohio's action runs, so
		// the index and the button's label follow Ohio.
		box.transform.Find("ComboButton").GetComponent<Button>().onClick.Invoke();
		buttons[1].onClick.Invoke();
		buttons[2].onClick.Invoke();

		Assert.Equal(new[] { "OH" }, selected.ToArray());
		Assert.Equal(1, box.SelectedIndex);
		Assert.Equal("Ohio", box.transform.Find("ComboButton").GetComponentInChildren<Text>().text);
	}

	[Fact]
	public void AssertionComponentChecksOnItsFrameSchedule()
	{
		EngineHost.Reset();
		bool wasDebugBuild = Debug.isDebugBuild;
		// Passing true marks the process as a debug build. The earlier value is restored in the
		// finally block.
		EngineHost.SetApplication(Application.platform, Application.identifier, Application.isEditor, true);
		try
		{
			GameObject go = new GameObject("Player");
			Score score = go.AddComponent<Score>();
			IAssertionComponentConfigurator config;
			BoolComparer comparer = AssertionComponent.Create<BoolComparer>(out config, CheckMethod.Update, go, "Score.ok");
			comparer.compareToType = ComparerBase.CompareToType.CompareToConstantValue;
			comparer.constantValueGeneric = true;
			config.UpdateCheckStartOnFrame = 2;
			config.UpdateCheckRepeatFrequency = 3;

			// Checks start on frame 2 and repeat every 3 frames, so 10 frames give checks on
			// frames 2, 5 and 8, which is 3. Three more frames add the check on frame 11, the
			// fourth, which sees ok as false.
			EngineHost.RunFrames(10);
			Assert.Equal(3, config.Component.checksPerformed);
			Assert.False(config.Component.hasFailed);

			score.ok = false;
			EngineHost.RunFrames(3);
			Assert.Equal(4, config.Component.checksPerformed);
			Assert.True(config.Component.hasFailed);
		}
		finally
		{
			// The build setting is the whole process's: the tests after this one run on a released build.
			EngineHost.SetApplication(Application.platform, Application.identifier, Application.isEditor, wasDebugBuild);
		}
	}

	[Fact]
	public void AButtonGivenItsTexturesAfterBuildingDrawsThem()
	{
		DrawTests.StartRenderer();
		PhantomRect rect = new PhantomRect(0.4f, 0.4f, 0.2f, 0.1f);
		PhantomButton button = new PhantomButton(rect, rect);
		button.SetButtonTextures(new PhantomTexture(new Texture2D(64, 32), 0.2f, 0.1f), null, null, null);
		new GameObject("Game").AddComponent<DrawTests.Drawer>().draw = button.Draw;
		EngineHost.RunFrames(2);

		// The button at rest shows its base texture, 0.2 of the 1024 wide screen.
		int shown = 0;
		foreach (PhantomSpriteMeshRenderable r in Object.FindObjectsOfType(typeof(PhantomSpriteMeshRenderable)))
			if (r.Visible)
			{
				shown++;
				// 0.2 of a 1024-wide screen is 204.8, compared to one decimal place.
				Assert.Equal(204.8f, r.Mesh.bounds.size.x, 1);
			}
		Assert.Equal(1, shown);
	}
}
