namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Defines the 40 paylines and the colour used to draw each one.
	/// </summary>
	public class HavanaCubanaHDPaylineConfiguration_40_Lines : PaylineConfiguration
	{
		public HavanaCubanaHDPaylineConfiguration_40_Lines()
		{
			// payline configuration is done in SetPaylineShapes() and SetPaylineColors()

			return;
		}

		protected override void SetPaylineShapes()
		{
			// Each row gives one row index per reel, left to right, and uses indices 1 to 4, so
			// four visible rows are assumed. The line number of each entry is its position in this
			// array.
			paylines = new int[][]
			{
				new int[]{2, 2, 2, 2, 2},              // 1. Red
				new int[]{3, 3, 3, 3, 3},              // 2. Yellow
				new int[]{1, 1, 1, 1, 1},              // 3. Pink
				new int[]{4, 4, 4, 4, 4},              // 4. Green
				new int[]{2, 3, 4, 3, 2},              // 5. Purple
				new int[]{3, 2, 1, 2, 3},              // 6. Indigo
				new int[]{1, 1, 2, 3, 4},              // 7. Blue
				new int[]{4, 4, 3, 2, 1},              // 8. Orange
				new int[]{2, 1, 1, 1, 2},              // 9. Teal
				new int[]{3, 4, 4, 4, 3},              // 10. White
				new int[]{1, 2, 3, 4, 4},              // 11. Dull Red
				new int[]{4, 3, 2, 1, 1},              // 12. Grey
				new int[]{2, 1, 2, 3, 2},              // 13. Dark Blue
				new int[]{3, 4, 3, 2, 3},              // 14. Gold
				new int[]{1, 2, 1, 2, 1},              // 15. Dark Purple
				new int[]{4, 3, 4, 3, 4},              // 16. Light Green
				new int[]{2, 3, 2, 1, 2},              // 17. Dark Grey
				new int[]{3, 2, 3, 4, 3},              // 18. Dark Red
				new int[]{1, 2, 2, 2, 1},              // 19. Brown
				new int[]{4, 3, 3, 3, 4},              // 20. Dark Orange
				new int[]{2, 2, 3, 4, 4},              // 21. Light Pink
				new int[]{3, 3, 2, 1, 1},              // 22. Grey
				new int[]{2, 2, 1, 2, 2},              // 23. Dark Blue
				new int[]{3, 3, 4, 3, 3},              // 24. Dark Yellow
				new int[]{2, 3, 3, 3, 4},              // 25. Collatta Blue (light violet)
				new int[]{3, 2, 2, 2, 1},              // 26. Cyan
				new int[]{1, 1, 2, 1, 1},              // 27. Pale Yellow
				new int[]{4, 4, 3, 4, 4},              // 28. Very Dark Yellow (dull green)
				new int[]{1, 2, 3, 3, 4},              // 29. Lime
				new int[]{4, 3, 2, 2, 1},              // 30. Black
				new int[]{1, 1, 1, 2, 3},              // 31. Dark Purple
				new int[]{4, 4, 4, 3, 2},              // 32. Dull Red
				new int[]{2, 1, 1, 2, 3},              // 33. Very Dull Red
				new int[]{3, 4, 4, 3, 2},              // 34. Light Brown
				new int[]{1, 2, 2, 3, 4},              // 35. Green
				new int[]{4, 3, 3, 2, 1},              // 36. Very Dark Red
				new int[]{2, 1, 2, 3, 4},              // 37. Purple
				new int[]{3, 4, 3, 2, 1},              // 38. Indigo
				new int[]{1, 2, 3, 4, 3},              // 39. Light Blue
				new int[]{4, 3, 2, 1, 2},              // 40. Dull Purple
			};

			return;
		}

		protected override void SetPaylineColors()
		{
			// The order must match paylines entry for entry, because line N is drawn in colour N.
			// Components are RGBA from 0 to 1, and the colour names in the trailing comments do
			// not always describe the values.
			paylineColors = new PhantomColor[]
			{
				new PhantomColor(1f, 			0f, 			0f, 			1f), // 1. Red
				new PhantomColor(1f, 			1f, 			0f, 			1f), // 2. Yellow
				new PhantomColor(1f, 			0.173f, 		1f, 			1f), // 3. Pink
				new PhantomColor(0.149f, 		0.518f, 		0.102f, 		1f), // 4. Green
				new PhantomColor(0.196f, 		0.071f, 		0.996f, 		1f), // 5. Purple
				new PhantomColor(0.588f, 		0f, 			0.698f, 		1f), // 6. Indigo
				new PhantomColor(0f, 			1f, 			1f, 			1f), // 7. Blue
				new PhantomColor(1f, 			0.682f, 		0f, 			1f), // 8. Orange
				new PhantomColor(0f, 			1f, 			0f, 			1f), // 9. Teal
				new PhantomColor(0.831f, 		0.62f, 			0.094f, 		1f), // 10. White
				new PhantomColor(0.467f, 		0.718f, 		1f, 			1f), // 11. Dull Red
				new PhantomColor(0.40625f, 		0.0703f, 		0f, 			1f), // 12. Grey
				new PhantomColor(0.788f, 		0.788f, 		0.788f, 		1f), // 13. Dark Blue
				new PhantomColor(0.91f, 		0.604f, 		1f, 			1f), // 14. Gold
				new PhantomColor(0.749f, 		0.686f, 		0f, 			1f), // 15. Dark Purple
				new PhantomColor(0.576f, 		0f, 			0f, 			1f), // 16. Light Green
				new PhantomColor(0f, 			0.043f, 		0.871f, 		1f), // 17. Dark Grey
				new PhantomColor(0.631f, 		0.651f, 		0.976f, 		1f), // 18. Dark Red
				new PhantomColor(0f, 			0.996f, 		0.957f, 		1f), // 19. Brown
				new PhantomColor(0.886f, 		0.757f, 		0.49f, 			1f), // 20. Dark Orange
				new PhantomColor(0.9609f, 		0.9609f, 		0.6602f, 		1f), // 21. Light Pink
				new PhantomColor(0f, 			0.98f, 			0.498f, 		1f), // 22. Grey
				new PhantomColor(0.898f, 		0.875f, 		0.529f, 		1f), // 23. Dark Blue
				new PhantomColor(0.91f, 		0.502f, 		0.294f, 		1f), // 24. Dark Yellow
				new PhantomColor(0.996f, 		0.208f, 		0.988f, 		1f), // 25. Collatta Blue (light violet)
				new PhantomColor(1f, 			0.78039217f,	0.5647059f,		1f), // 26. Cyan
				new PhantomColor(0f, 			0.7921569f,		0.007843138f,	1f), // 27. Pale Yellow
				new PhantomColor(0.023529412f,	0.4117647f, 	1f, 			1f), // 28. Very Dark Yellow (dull green)
				new PhantomColor(1f, 			0.54901963f, 	0.54901963f, 	1f), // 29. Lime
				new PhantomColor(0.7254902f,	0.78039217f, 	0.9411765f, 	1f), // 30. Black
				new PhantomColor(0.5686275f,	0.34117648f, 	0.05490196f, 	1f), // 31. Dark Purple
				new PhantomColor(0.8666667f,	0.54901963f, 	0.87058824f, 	1f), // 32. Dull Red
				new PhantomColor(0.4117647f,	0.67058825f, 	0.41960785f, 	1f), // 33. Very Dull Red
				new PhantomColor(0.6156863f,	0.7647059f, 	0.57254905f, 	1f), // 34. Light Brown
				new PhantomColor(0.8235294f,	1f, 			0f, 			1f), // 35. Green
				new PhantomColor(0.34509805f,	0.36078432f, 	0.99215686f, 	1f), // 36. Very Dark Red
				new PhantomColor(1f, 			0.98039216f,	0.47058824f, 	1f), // 37. Purple
				new PhantomColor(0.57254905f,	0.5647059f, 	0.34117648f, 	1f), // 38. Indigo
				new PhantomColor(1f, 			0.34509805f,	0.37254903f, 	1f), // 39. Light Blue
				new PhantomColor(0.6666667f,	0.67058825f,	0.49803922f, 	1f), // 40. Dull Purple
			};

			return;
		}

    }
}
