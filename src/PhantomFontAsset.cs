/*
 * Holds a bitmap font as a Unity ScriptableObject: a texture plus one Glyph per character, each
 * with a pixel UV rectangle, size, offset and advance. ImportAsStandardASCII or
 * ImportFromTexturePacker fill the glyphs. Each import writes them into the serialized Characters
 * array and, through the indexer, into a sorted char lookup that also raises LineHeight. After
 * Unity deserializes the asset, OnAfterDeserialize rebuilds that lookup from the array.
 * ProcessText lays a string out into TextLineGlyphModel lines using glyph advances and Overlap,
 * and TextGlyphModel.GetLineStartPosition places each line inside a bounds box for a given anchor.
 */
namespace RENNOTIA.Foundation
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;

	//========================================
	// ASSET: PHANTOM FONT
	//========================================
	/// <summary>
	/// Asset that contains a set of character glyphs.
	/// </summary>
	/// <remarks>
	/// This is the Phantom equivalent of Unity's Font file.
	/// </remarks>
	public class PhantomFontAsset : ScriptableObject, ISerializationCallbackReceiver 
	{
		//========================================
		// NESTED CLASS
		//========================================
		/// <summary>
		/// Specific character inside of a font.
		/// </summary>
		[Serializable]
		public class Glyph : IEquatable<Glyph> 
		{
			//========================================
			// STATIC VARIABLES
			//========================================
			private static Glyph _Default;
			//----------------------------------------
			
			//========================================
			// STATIC PROPERTIES
			//----------------------------------------
			/// <summary>
			/// Gets a reference to the default 'Null' glyph.
			/// </summary>
			public static Glyph Default {
				get { return Glyph._Default; }
				private set { Glyph._Default = value; }
			}
		
			//========================================
			// VARIABLES
			//========================================
			[SerializeField][HideInInspector]
			private string m_name;
			
			[SerializeField][HideInInspector]
			private int m_character;
			
			[SerializeField]
			private Rect m_uV;
			
			[SerializeField]
			private Vector2 m_size;
			
			[SerializeField]
			private float m_advance;
			
			[SerializeField]
			private Vector2 offset;
			
			[SerializeField]
			private bool m_rotated;
			//----------------------------------------
		
			//========================================
			// PROPERTIES
			//========================================
			/// <summary>
			/// Gets the name of this glyph.
			/// </summary>
			public string Name {
				get { return m_name; }
				private set { m_name = value; }
			}
			//========================================
			
			//========================================
			/// <summary>
			/// Gets the character.
			/// </summary>
			public char Character {
				get { return ((char)m_character); }
				private set { m_character = (int)value; }
			}
			//========================================
			
			//========================================
			/// <summary>
			/// Gets the U-V position of this Glyph specific to the rectangular extract,
			/// Use 'GetTextureUV()' for the normalized UV position for its source texture.
			/// </summary>
			public Rect UV {
				get { return m_uV; }
				private set { m_uV = value; }
			}
			//========================================
			
			//========================================
			/// <summary>
			/// Gets or sets the size.
			/// </summary>
			public Vector2 Size {
				get { return m_size; }
				set { m_size = value; }
			}
			//========================================
			
			//========================================
			/// <summary>
			/// Gets the x-offset for drawing.
			/// </summary>
			public float Advance {
				get { return m_advance; }
				set { m_advance = value; }
			}
			//========================================
			
			//========================================
			/// <summary>
			/// Gets the offset.
			/// </summary>
			public Vector2 Offset {
				get { return offset; }
				private set { offset = value; }
			}
			//========================================
			
			//========================================
			public bool Rotated {
				get { return m_rotated; }
				private set { m_rotated = value; }
			}
		
			//========================================
			// INITIALIZATION
			//========================================
			public Glyph(char character, Rect uv, Vector2 size, Vector2 offset, float advance, bool rotated) {
				this.Character = character;
				this.UV = uv;
				this.Size = size;
				this.Offset = offset;
				this.Advance = advance;
				this.Rotated = rotated;
			}
			
			//========================================
			static Glyph() {
				// Default is the all-zero glyph with character '\0'; the indexer returns it for
				// any character the font lacks, so such a character gets zero size and zero
				// advance, and OnAfterDeserialize skips '\0' entries when rebuilding the lookup.
				Glyph.Default = new Glyph('\0', new Rect(0f, 0f, 0, 0), Vector2.zero, Vector2.zero, 0f, false);
			}
			
			//========================================
			// PUBLIC METHODS
			//========================================
			/// <summary>
			/// Gets the UV of this glyph normalized to the specified texture.
			/// </summary>
			public Rect GetTextureUV(Texture texture) {
				// A null texture yields an empty rectangle instead of dividing.
				if(texture == null) return new Rect(0f, 0f, 0f, 0f);
				
				Rect _Normal = this.UV;
				// Divides the pixel rectangle by the texture size: a UV at x 64 with width 32 on a
				// 256-pixel-wide texture becomes x 0.25, width 0.125.
				_Normal.x /= texture.width;
				_Normal.y /= texture.height;
				_Normal.width /= texture.width;
				_Normal.height /= texture.height;
				
				return _Normal;
			}
			
			//========================================
			public bool Equals(Glyph other) {
				// Glyphs are equal when their characters match; UV, size, offset and advance are
				// ignored, and GetHashCode hashes the character to agree.
				return this.Character == other.Character;
			}
			
			//========================================
			public override int GetHashCode() {
				return this.Character.GetHashCode();
			}
			
			//========================================
			public override bool Equals(object obj) {
				if(obj is Glyph) return this.Equals(obj as Glyph);
				return false;
			}
			
			//========================================
			public override string ToString() {
				return string.Format("[Glyph: Character={0}, UV={1}, Size={2}, Offset={3}, Rotated={4}]", this.Character, this.UV, this.Size, this.Offset, this.Rotated);
			}
		}
		//========================================
		public struct TextGlyphModel {
			//========================================
			// PROPERTIES
			//========================================
			private float m_lineHeight;
			public float LineHeight {
				get { return this.m_lineHeight; }
				private set { this.m_lineHeight = value; }
			}
			
			//========================================
			private float m_lineSpacing;
			public float LineSpacing {
				get { return this.m_lineSpacing; }
				private set { this.m_lineSpacing = value; }
			}
			
			//========================================
			private Vector2 m_contentSize;
			public Vector2 ContentSize {
				get { return this.m_contentSize; }
				private set { this.m_contentSize = value; }
			}
			
			//========================================
			private int m_totalCharacters;
			public int TotalCharacters {
				get { return this.m_totalCharacters; }
				private set { this.m_totalCharacters = value; }
			}
			
			//========================================
			private PhantomFontAsset.TextLineGlyphModel[] m_lines;
			public PhantomFontAsset.TextLineGlyphModel[] Lines {
				get { return this.m_lines; }
				private set { this.m_lines = value; }
			}
			
			//========================================
			// INITIALIZATION
			//========================================
			public TextGlyphModel(int totalCharacter, float lineHeight, float lineSpacing, Vector2 contentSize, PhantomFontAsset.TextLineGlyphModel[] lines) {
				// Assigning a default struct first gives every field a value, which C# requires
				// before the property setters below may be called on this.
				this = new TextGlyphModel();
				
				this.LineHeight = lineHeight;
				this.LineSpacing = lineSpacing;
				
				this.TotalCharacters = totalCharacter;
				this.ContentSize = contentSize;
				this.Lines = lines;
			}
			
			//========================================
			// PUBLIC METHODS
			//========================================
			public Vector2 GetLineStartPosition(Vector2 bounds, int lineIndex, TextAnchor anchor, Vector2 scale) {
				// An index outside Lines gives the origin instead of throwing.
				if(lineIndex < 0 || lineIndex >= this.Lines.Length) return Vector2.zero;
				PhantomFontAsset.TextLineGlyphModel line = this.Lines[lineIndex];
				
				Vector2 pos = Vector2.zero;
				
				// Positions are relative to the centre of bounds. For bounds.x 200, a 50-wide line
				// and scale 1, right anchors (the default branch) give x 50 so the line ends at
				// the right edge, centre anchors give -25 and left anchors give -100.
				switch(anchor) {
				default:
					pos.x += bounds.x / 2f - line.LineWidth * scale.x;
					break;
				
				//---------
				case TextAnchor.UpperCenter:
				case TextAnchor.MiddleCenter:
				case TextAnchor.LowerCenter:
					pos.x -= line.LineWidth * scale.x / 2f;
					break;
				
				//---------
				case TextAnchor.UpperLeft:
				case TextAnchor.MiddleLeft:
				case TextAnchor.LowerLeft:
					pos.x -= bounds.x / 2f;
					break;
				}
				
				// This places the top of the text block. With bounds.y 100, ContentSize.y 40 and
				// scale 1, lower anchors give -10 so the block ends at -50, upper anchors give 50
				// and middle anchors give 20.
				switch(anchor) {
				default:
				case TextAnchor.LowerLeft:
				case TextAnchor.LowerCenter:
				case TextAnchor.LowerRight:
					pos.y -= bounds.y / 2f - this.ContentSize.y * scale.y;
					break;
				
				//---------
				case TextAnchor.UpperLeft:
				case TextAnchor.UpperCenter:
				case TextAnchor.UpperRight:
					pos.y += bounds.y / 2f;
					break;
				
				//---------
				case TextAnchor.MiddleLeft:
				case TextAnchor.MiddleCenter:
				case TextAnchor.MiddleRight:
					pos.y += this.ContentSize.y * scale.y / 2f;
					break;
				}
				
				pos.y -= line.LineNumber * this.LineHeight * this.LineSpacing * scale.y;
				return pos;
			}
		}
		//========================================
		public struct TextLineGlyphModel
		{
			//========================================
			// PROPERTIES
			//========================================
			private int m_lineNumber;
			public int LineNumber {
				get { return this.m_lineNumber; }
				private set { this.m_lineNumber = value; }
			}
			
			//========================================
			private float m_lineWidth;
			public float LineWidth {
				get { return this.m_lineWidth; }
				private set { this.m_lineWidth = value; }
			}
			
			//========================================
			private PhantomFontAsset.Glyph[] m_glyphs;
			public PhantomFontAsset.Glyph[] Glyphs {
				get { return this.m_glyphs; }
				set { this.m_glyphs = value; }
			}
			
			//========================================
			// INITIALIZATION
			//========================================
			public TextLineGlyphModel(int lineNumber, float width, PhantomFontAsset.Glyph[] glyphs) {
				// Same default assignment as in TextGlyphModel, needed before the private setters
				// run.
				this = new TextLineGlyphModel();
				
				this.LineNumber = lineNumber;
				this.LineWidth = width;
				this.Glyphs = glyphs;
			}
		}
		
		//========================================
		// PUBLIC METHODS
		//========================================
		public PhantomFontAsset.TextGlyphModel ProcessText(string text, Vector2 contentBounds = default(Vector2), float lineSpacing = 1, HorizontalWrapMode horizontalMode = HorizontalWrapMode.Wrap, VerticalWrapMode verticalMode = VerticalWrapMode.Truncate) {
			// _LineHeight is the pitch between lines; zero or negative bounds are treated as
			// unbounded by setting them to int.MaxValue.
			float _LineHeight = this.LineHeight * lineSpacing;
			if(contentBounds.x <= 0) {
				contentBounds.x = 2147483647;
			}
			if(contentBounds.y <= 0) {
				contentBounds.y = 2147483647;
			}
			
			
			float _LastLineHeight = contentBounds.y - this.LineHeight;
			// Under Truncate, the first line uses LineHeight and each further line one pitch.
			// Bounds.y 100, LineHeight 20 and lineSpacing 1.5 give floor(80 / 30) + 1 = 3 lines;
			// bounds.y 10 gives floor(-10 / 30) + 1 = 0, which returns an empty model below.
			int _AllowedLines = ((verticalMode == VerticalWrapMode.Truncate) ? (Mathf.FloorToInt(_LastLineHeight / _LineHeight) + 1) : Int32.MaxValue);
			if(_AllowedLines <= 0) {
				return new PhantomFontAsset.TextGlyphModel(0, 0, 0, Vector2.zero, new TextLineGlyphModel[0]);
			}
			
			// Leading and trailing spaces and newlines are removed before layout, and every index
			// below refers to the trimmed string.
			text = text.Trim(' ', '\n');
			int _TotalCharacters = text.Length;
			float _RemainingWidth = contentBounds.x;
			
			// _TemporaryGlyphs and _TemporaryLineWidth hold the word being read, starting with the
			// space before it. _CompletedLine and _CurrentLineWidth hold what is committed to the
			// current line. _WordWrap stays true until the line has a committed word, and only
			// then can a wrap happen.
			PhantomFontAsset.Glyph _LastBreakCharacter = PhantomFontAsset.Glyph.Default;
			int _IndexOfFirstCharacter = 0;
			int _CurrentCharacterIndex = 0;
			bool _WordWrap = true;
			
			List<PhantomFontAsset.TextLineGlyphModel> _Lines = new List<PhantomFontAsset.TextLineGlyphModel>();
			List<PhantomFontAsset.Glyph> _CompletedLine = new List<PhantomFontAsset.Glyph>();
			List<PhantomFontAsset.Glyph> _TemporaryGlyphs = new List<PhantomFontAsset.Glyph>();
			
			float _LongestLine = 0f;
			float _CurrentLineWidth = 0f;
			float _TemporaryLineWidth = 0f;
			int _TotalVisibleCharacters = 0;
			
			for(; _CurrentCharacterIndex < _TotalCharacters; _CurrentCharacterIndex++) {
				// Spaces and line breaks are recognised from the looked-up glyph, not the text
				// character. A character the font lacks becomes Default ('\0'), counts as visible
				// and has zero advance, and a '\n' ends a line only when the font has a glyph for
				// it.
				PhantomFontAsset.Glyph _Glyph = this[text[_CurrentCharacterIndex]];
				_TotalVisibleCharacters += ((_Glyph.Character != ' ' && _Glyph.Character != '\n') ? 1 : 0);
				
				//an explicit line break closes the current line
				if(_Glyph.Character == '\n') {
					for(; _IndexOfFirstCharacter < _TotalCharacters && text[_IndexOfFirstCharacter] == ' '; _IndexOfFirstCharacter++);
					
					// Commits the pending word, emits the line with its accumulated width and
					// resets width and remaining space for the next line.
					_CurrentLineWidth += _TemporaryLineWidth;
					_CompletedLine.AddRange(_TemporaryGlyphs);
					_TemporaryGlyphs.Clear();
					
					_Lines.Add(new PhantomFontAsset.TextLineGlyphModel(_Lines.Count, _CurrentLineWidth, _CompletedLine.ToArray()));
					_CompletedLine.Clear();
					_RemainingWidth = contentBounds.x;
					
					//track the longest line
					_LongestLine = Mathf.Max(_LongestLine, _CurrentLineWidth);
					_CurrentLineWidth = 0f;
					_TemporaryLineWidth = 0f;
					// Each emitted line uses up one allowed line; when none remain the loop stops
					// and the rest of the text is dropped.
					_AllowedLines--;
					if(_AllowedLines <= 0) break;
					_WordWrap = true;
					
					_IndexOfFirstCharacter = (_CurrentCharacterIndex + 1);
					_LastBreakCharacter = PhantomFontAsset.Glyph.Default;
				} else {
					//break up words by their spaces
					if(_Glyph.Character == ' ' && _LastBreakCharacter.Character != ' ' && _IndexOfFirstCharacter < _CurrentCharacterIndex) {
						_CurrentLineWidth += _TemporaryLineWidth;
						_CompletedLine.AddRange(_TemporaryGlyphs);
						_TemporaryGlyphs.Clear();
						
						_WordWrap = false;
						_IndexOfFirstCharacter = (_CurrentCharacterIndex + 1);
						_LastBreakCharacter = _Glyph;
						_TemporaryLineWidth = 0;
					}
					
					// Remaining space shrinks by the full advance, while the recorded line width
					// grows by advance minus Overlap.x: advance 10 with Overlap.x 2 uses 10 of the
					// space but adds 8 to the width.
					float _Width = _Glyph.Advance;
					_RemainingWidth -= _Width;
					
					//we're out of space for this word
					if(_RemainingWidth < 0 && horizontalMode == HorizontalWrapMode.Wrap && !_WordWrap) {
						// Leading spaces of the carried word are dropped so the new line does not
						// start with one. The index steps back once if any space was removed, so
						// the loop revisits the glyph that overflowed, now on the new line.
						bool _RemovedSpace = false;
						while(_TemporaryGlyphs.Count > 0 && _TemporaryGlyphs[0].Character == ' ') {
							_TemporaryLineWidth -= _TemporaryGlyphs[0].Advance + this.Overlap.x;
							_TemporaryGlyphs.RemoveAt(0);
							_RemovedSpace = true;
						}
						if(_RemovedSpace) _CurrentCharacterIndex--;
						
						_WordWrap = true;
						// The new line starts out holding the carried word, so that word's width
						// is taken off the fresh bounds.
						_RemainingWidth = contentBounds.x - _TemporaryLineWidth;
						_LastBreakCharacter = PhantomFontAsset.Glyph.Default;
						
						// The emitted line holds only committed words; the carried word stays in
						// _TemporaryGlyphs for the next line.
						_Lines.Add(new PhantomFontAsset.TextLineGlyphModel(_Lines.Count, _CurrentLineWidth, _CompletedLine.ToArray()));
						_CompletedLine.Clear();
						_LongestLine = Mathf.Max(_LongestLine, _CurrentLineWidth);
						_CurrentLineWidth = 0f;
						_AllowedLines--;
						if(_AllowedLines <= 0) break;
					} else {
						_TemporaryGlyphs.Add(_Glyph);
						_LastBreakCharacter = _Glyph;
						_TemporaryLineWidth += _Width - this.Overlap.x;
					}
				}
			}
			
			//last line never wraps, write it if there is space
			if(_AllowedLines > 0) {
				_CurrentLineWidth += _TemporaryLineWidth;
				_LongestLine = Mathf.Max(_LongestLine, _CurrentLineWidth);
				_CompletedLine.AddRange(_TemporaryGlyphs);
				_TemporaryGlyphs.Clear();
				
				_Lines.Add(new PhantomFontAsset.TextLineGlyphModel(_Lines.Count, _CurrentLineWidth, _CompletedLine.ToArray()));
				_CompletedLine.Clear();
			}
			
			// Content height is one LineHeight plus a pitch per further line: three lines at
			// LineHeight 20 and lineSpacing 1.5 give 20 + 30 × 2 = 80. The font LineHeight and
			// lineSpacing are passed separately so GetLineStartPosition can multiply them again.
			return new PhantomFontAsset.TextGlyphModel(_TotalVisibleCharacters, this.LineHeight, lineSpacing, new Vector2(_LongestLine, this.LineHeight + _LineHeight * (_Lines.Count - 1)), _Lines.ToArray());
		}
		
		//----------------------------------------
		//========================================
		// CONSTRUCTOR METHODS
		//========================================
		public void ImportAsStandardASCII(Vector2 cellSize, int charactersPerRow, int startCharacter, int totalCharacters, int[] widths) {
			// The lookup must already exist, created by OnEnable or OnAfterDeserialize, or Clear
			// throws.
			this.Glyphs.Clear();
			this.Characters = new PhantomFontAsset.Glyph[totalCharacters];
			for(int i = 0; i < totalCharacters; i++) {
				char _Character = ((char)(startCharacter + i));
				
				// Characters fill a grid row by row: with 16 per row, index 35 is row 2, column 3,
				// so an 8 by 12 cell gives UV (24, 24, 8, 12).
				int _Row = (i / charactersPerRow);
				int _Col = (i % charactersPerRow);
				
				Vector2 _Size = cellSize;
				Rect _UV = new Rect(_Col * cellSize.x, _Row * cellSize.y, cellSize.x, cellSize.y);
				
				// A width entry, when present, narrows both the UV and the glyph size, and because
				// the advance is _Size.x it sets the spacing too. Characters past the end of
				// widths keep the full cell.
				if(widths != null && i < widths.Length) {
					_UV.width = ((float)widths[i]);
					_Size.x = widths[i];
				}
				
				PhantomFontAsset.Glyph _Glyph = new PhantomFontAsset.Glyph(_Character, _UV, _Size, Vector2.zero, _Size.x, false);
				
				this.Characters[i] = _Glyph;
				this[_Glyph.Character] = _Glyph;
			}
		}
		
		//========================================
		public void ImportFromTexturePacker(string jsonText, string filenamePrefix = "") {
			TexturePackerJSONModel model = new TexturePackerJSONModel(jsonText);
			if(filenamePrefix == null) filenamePrefix = string.Empty;
			
			int _Count = 0;
			bool _HasEmptySpaceCharacter = false;
			
			int _Total = 0;
			float _Spaces = 0;
			
			this.Glyphs.Clear();
			// One slot beyond the frame count leaves room for a synthesized space glyph.
			this.Characters = new PhantomFontAsset.Glyph[model.Count + 1];
			// Scale maps frame rectangles from the size recorded in the JSON to the actual
			// texture: a 512-pixel texture described as 1024 wide halves every x and width.
			Vector2 scale = new Vector2(this.Texture.width / model.Meta.Size.x, this.Texture.height / model.Meta.Size.y);
			
		    foreach(TexturePackerSpriteFrameJSONModel modelFrame in model) {
				// Frames whose names do not begin with the prefix are skipped.
				if(modelFrame.Name.Length < filenamePrefix.Length || modelFrame.Name.Substring(0, filenamePrefix.Length) != filenamePrefix) continue;
				
				// The rest of the name is a decimal character code: prefix "f" and name "f65" give
				// 'A'. A non-numeric rest makes Convert.ToInt32 throw.
				char _Character = Convert.ToChar(Convert.ToInt32(modelFrame.Name.Substring(filenamePrefix.Length)));
				
				Vector2 _Size = modelFrame.SpriteSourceSize.size;
				// A space frame takes its untrimmed source width instead of the trimmed one, and
				// marks that no synthesized space is needed.
				if(_Character == ' ') {
					_Size.x = modelFrame.SourceSize.x;
					_HasEmptySpaceCharacter = true;
				}
				// The trim offset's y is negated when stored as the glyph offset, and the advance
				// is the untrimmed source width.
				Vector2 _TrimOffset = modelFrame.SpriteSourceSize.position;
				_TrimOffset.y *= -1;
				
				Rect _UV = new Rect(modelFrame.Frame);
				_UV.x *= scale.x; _UV.width *= scale.x;
				_UV.y *= scale.y; _UV.height *= scale.y;
				
				PhantomFontAsset.Glyph _Glyph = new PhantomFontAsset.Glyph(_Character, _UV, _Size, _TrimOffset, modelFrame.SourceSize.x, modelFrame.Rotated);
				
				this.Characters[_Count++] = _Glyph;
				this[_Glyph.Character] = _Glyph;
				
				// Glyphs with a positive trimmed width feed the average width used for a
				// synthesized space.
				if(_Size.x > 0) {
					_Spaces += _Size.x;
					_Total++;
				}
		    }
			
			// Without a space frame, a space glyph is added whose width and advance are that
			// average; with no contributing glyphs the average is 0 / 0, which is NaN for floats.
			if(!_HasEmptySpaceCharacter) {
				PhantomFontAsset.Glyph _EmptySpaceChar = new PhantomFontAsset.Glyph(' ', new Rect(), new Vector2(_Spaces / _Total, 1), Vector2.zero, (_Spaces / _Total), false);
				
				this.Characters[_Count++] = _EmptySpaceChar;
				this[_EmptySpaceChar.Character] = _EmptySpaceChar;
			}
		}
		
		//========================================
		public void OnBeforeSerialize() 
		{
		}

		//========================================
		public void OnAfterDeserialize() 
		{
			// The lookup is not serialized, so after deserialization it is rebuilt from
			// Characters. '\0' entries are skipped, and each insert goes through the indexer,
			// which also raises LineHeight again.
			this.Glyphs = new SortedDictionary<char, PhantomFontAsset.Glyph>();
			if(this.Characters != null) {
				foreach(PhantomFontAsset.Glyph glyph in this.Characters) {
					if(glyph.Character == '\0') continue;
					this[glyph.Character] = glyph;
				}
			}
		}
		
		//========================================
		// PROTECTED METHODS
		//========================================
		protected virtual void OnEnable() {
			// Creates the lookup if deserialization has not, then passes this font to AddFont on
			// the object DrawUtils.GetGameRenderer returns.
			if(this.Glyphs == null) this.Glyphs = new SortedDictionary<char, Glyph>();
			DrawUtils.GetGameRenderer().AddFont(this);
		}

		//========================================
		// VARIABLES
		//========================================
		[SerializeField]
		private Texture2D m_texture;
		
		[SerializeField]
		private PhantomFontAsset.Glyph[] m_characters;
		
		[SerializeField][HideInInspector]
		private float m_lineHeight;
	
		private SortedDictionary<char, PhantomFontAsset.Glyph> m_glyphs;
	
		/// <summary>
		/// Overlap.x is subtracted once per glyph from line widths in ProcessText.
		/// </summary>
		[SerializeField]
		private Vector2 m_overlap;
		
		private bool m_persist;
		//----------------------------------------
		
		//========================================
		// PROPERTIES
		//========================================
		/// <summary>
		/// Gets the texture that this font uses.
		/// </summary>
		public Texture2D Texture {
			get { return this.m_texture; }
			set { this.m_texture = value; }
		}
		//========================================
		
		//========================================
		private PhantomFontAsset.Glyph[] Characters {
			get { return this.m_characters; }
			set { this.m_characters = value; }
		}
		
		//========================================
		/// <summary>
		/// Gets the height of a line of text.
		/// </summary>
		public float LineHeight {
			get { return this.m_lineHeight; }
			private set { this.m_lineHeight = value; }
		}
		
		//========================================
		public Vector2 Overlap {
			get { return this.m_overlap; }
			set { this.m_overlap = value; }
		}
		
		//========================================
		/// <summary>
		/// Gets the total character count of this font.
		/// </summary>
		public int CharacterCount {
			// Counts lookup entries, so rejected duplicates and skipped '\0' entries are not
			// included.
			get { return this.Glyphs.Count; }
		}
	
		//========================================
		private SortedDictionary<char, PhantomFontAsset.Glyph> Glyphs {
			get { return this.m_glyphs; }
			set { this.m_glyphs = value; }
		}
	
		//========================================
		/// <summary>
		/// Gets a Glyph corresponding with specified character.
		/// </summary>
		/// <param name="character">Character to lookup.</param>
		public PhantomFontAsset.Glyph this[char character] {
			get {
				PhantomFontAsset.Glyph _Glyph; 
				// A character with no glyph yields Glyph.Default rather than throwing.
				if(!this.Glyphs.TryGetValue(character, out _Glyph)) {
					_Glyph = PhantomFontAsset.Glyph.Default;
				}
				
				return _Glyph;
			}
			
			set {
				// The first glyph stored for a character wins; a later one is logged and dropped
				// without touching LineHeight.
				if(this.Glyphs.ContainsKey(character)) {
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Phantom Font '" + this.name + "' already contains character '" + character + "'!\nUsing Glyph '" + this.Glyphs[character] + "', disguarding '" + value + "'!");
					return;
				}
				
				// LineHeight becomes the largest Size.y + Offset.y seen: a glyph 30 high with
				// offset y -4 contributes 26.
				this.LineHeight = Mathf.Max(this.LineHeight, value.Size.y + value.Offset.y);
				this.Glyphs.Add(character, value);
			}
		}
		
		//========================================
		public IEnumerable CharacterGlyphs {
			get {
				if(this.Glyphs != null) {
					// SortedDictionary yields characters in ascending order; with no lookup yet,
					// the sequence is empty.
					foreach(char character in this.Glyphs.Keys) {
						yield return this[character];
					}
				}
			}
		}
		
		//========================================
		public bool Persist {
			get { return this.m_persist; }
			set { this.m_persist = value; }
		}
	} // end of class
} // end of namespace
