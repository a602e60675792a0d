/*
 * Defines two float value types for 2D geometry: a point, and an axis-aligned rectangle given by
 * its x, y corner plus width and height. Both are serialized to JSON with only the fields marked
 * JsonProperty. Since they are structs, methods that return a new point or rect leave the original
 * untouched, while Init and SetCenter change the value they are called on.
 */
using UnityEngine;

using Newtonsoft.Json;

namespace RENNOTIA.Foundation
{
	[JsonObject(MemberSerialization.OptIn)]
	public struct PhantomPoint
	{
		[JsonProperty("x")]
		public float x;
		[JsonProperty("y")]
		public float y;

		public PhantomPoint(float	newX, float newY)
		{
			x = newX; y = newY;
		}

		public void Init(float	newX,float newY)
		{
			x = newX; y = newY;
		}

		/// <summary>
		/// Rotates this point about orig by radians; e.g. (2,1) about (1,1) by pi/2 gives (1,2).
		/// </summary>
		public PhantomPoint RotateAroundPoint(PhantomPoint orig, float radians)
		{
			PhantomPoint retVal = new PhantomPoint();
			
			retVal.x = orig.x + ((x - orig.x) * Mathf.Cos( radians ) - (y - orig.y) * Mathf.Sin( radians ));
			retVal.y = orig.y + ((x - orig.x) * Mathf.Sin( radians ) + (y - orig.y) * Mathf.Cos( radians ));
			
			return retVal;

		} // RotateAroundPoint
		
		public PhantomPoint Add(PhantomPoint p)
		{
			return new PhantomPoint(x+p.x, y+p.y);
		}
		
		public PhantomPoint Difference(PhantomPoint p)
		{
			return new PhantomPoint(x-p.x, y-p.y);
		}

		/// <summary>
		/// Stretches x by ar before rotating and divides it back afterwards; y is never scaled. For
		/// example, with ar 2, rotating (1,0) about (0,0) by pi/2 turns the stretched (2,0) into
		/// (0,2), and the result is (0,2).
		/// </summary>
		public PhantomPoint RotateAroundPointWithAspectRatio(PhantomPoint rotatePt, float radians, float ar)
		{
			PhantomPoint ptAspectCorrected, ptRotateCorrected, ptRotated;

			ptRotated = new PhantomPoint();

			ptAspectCorrected = new PhantomPoint(x * ar, y);
			ptRotateCorrected = new PhantomPoint(rotatePt.x * ar, rotatePt.y);

			ptRotated.x = ptRotateCorrected.x + ((ptAspectCorrected.x - ptRotateCorrected.x) * Mathf.Cos( radians ) - (ptAspectCorrected.y - ptRotateCorrected.y) * Mathf.Sin( radians ));
			ptRotated.y = ptRotateCorrected.y + ((ptAspectCorrected.x - ptRotateCorrected.x) * Mathf.Sin( radians ) + (ptAspectCorrected.y - ptRotateCorrected.y) * Mathf.Cos( radians ));
			ptRotated.x /= ar;

			return ptRotated;
		}

		public override string ToString()
		{
			string s;
			
			s = x + ":" + y;

			return s;
		}

		public PhantomPoint Clone()
		{
			return new PhantomPoint(x,y);
		}

		/// <summary>
		/// Divides each part by the length, e.g. (3,4) becomes (0.6,0.8).
		/// </summary>
		public PhantomPoint Normalized()
		{
			float mag = Mathf.Sqrt(x*x+y*y);

			return new PhantomPoint(x/mag, y/mag);
		}

		/// <summary>
		/// Atan2 gives radians in (-pi, pi], k turns them into degrees, and 90 is added, so results
		/// lie in (-90, 270]: a line along +x gives 90, one along -y gives 0.
		/// </summary>
		public static float GetAngleOfLineBetweenTwoPoints(PhantomPoint point_one, PhantomPoint point_two)
		{
			float angle;
			float k = 57.29578f;
			float DeltaX = (point_two.x - point_one.x);
			float DeltaY = (point_two.y - point_one.y);
			angle = Mathf.Atan2(DeltaY, DeltaX); 
			angle *= k; 
			angle += 90f;
			return (angle);
		}

		
	} // PhantomPoint
	
	[JsonObject(MemberSerialization.OptIn)]
	public struct PhantomRect
	{
		[JsonProperty("x")]
		public float x;

		[JsonProperty("y")]
		public float y;

		[JsonProperty("w")]
		public float w;

		[JsonProperty("h")]
		public float h;

		public PhantomRect(float newX, float newY, float newW, float newH)
		{
			x = newX;
			y = newY;
			w = newW;
			h = newH;
		}

		public void Init(float newX, float newY, float newW, float newH)
		{
			x = newX;
			y = newY;
			w = newW;
			h = newH;
		}

		/// <summary>
		/// Uses only its arguments, not this rect, and returns a rect centred on the given point.
		/// </summary>
		public PhantomRect CreateRectFromCenterCoord(float centerX, float centerY,  float width, float height)
		{
			return new PhantomRect(centerX - (width / 2f), centerY - (height / 2f), width, height);
		}
		
		public PhantomPoint Center()
		{
			return new PhantomPoint(x + (w / 2), y + (h / 2));
		} // Center
		
		/// <summary>
		/// Moves the rect so its center is point, keeping w and h.
		/// </summary>
		public void SetCenter(PhantomPoint point)
		{
			x = point.x - (w * .5f);
			y = point.y - (h * .5f);
		}
		
		/// <summary>
		/// Inclusive on all four edges, so a border point counts as inside.
		/// </summary>
		public bool Contains(PhantomPoint p)
		{
			if(p.x >= x && p.y >= y && p.x <= x + w && p.y <= y + h)
				return true;
			else
				return false;
			
		} // Contains

		/// <summary>
		/// Takes the rect starting further left and checks that its right edge reaches the other's
		/// left, then does the same vertically; touching counts, e.g. (0,0,10,10) and (10,5,4,4)
		/// intersect.
		/// </summary>
		public bool IntersectsWithRect(PhantomRect r)
		{
			if(x <= r.x)
			{
				if(x + w >= r.x)
				{
					if(y < r.y)
					{
						if(y+h >= r.y)
							return true;
						else
							return false;
					}
					else if(r.y < y)
					{
						if(r.y+r.h >= y)
							return true;
						else	
							return false;
					}
					else if(r.y == y)
					{
						return true;
					}
				}

				else
					return false;

			}
			else if(r.x <= x)
			{
				
				if(r.x+r.w >= x)
				{
					if(y < r.y)
					{
						if(y+h >= r.y)
							return true;
						else
							return false;
					}
					else if(r.y < y)
					{
						if(r.y+r.h >= y)
							return true;
						else	
							return false;
					}
					else if(r.y == y)
					{
						return true;
					}
				}

				else
					return false;
				
				
				return false;
				
			}

			return false;
		}

		public bool IsSame(PhantomRect otherRect)
		{
			if(otherRect.x == x && otherRect.y == y && otherRect.w == w && otherRect.h == h)
				return true;
			return false;
		}
		
		/// <summary>
		/// Corners come in the order UpperLeft, UpperRight, LowerRight, LowerLeft.
		/// </summary>
		public PhantomArrayList<PhantomPoint> Corners()
		{
			PhantomArrayList<PhantomPoint> list = new PhantomArrayList<PhantomPoint>();
			list.Add(new PhantomPoint(x,y));
			list.Add(new PhantomPoint(x+w,y));
			list.Add(new PhantomPoint(x+w,y+h));
			list.Add(new PhantomPoint(x,y+h));
			
			return list;
		}
		
		public override string ToString()
		{
			return "x:" + x + ", y:" + y + ", w:" + w + ", h:" + h;
		}

		public PhantomRect Clone()
		{
			return new PhantomRect(x,y,w,h);
		}

		public PhantomPoint UpperLeft
		{
			get { return new PhantomPoint(x,y); }
		}

		public PhantomPoint UpperRight
		{
			get { return new PhantomPoint(x+w,y); }
		}

		public PhantomPoint LowerLeft
		{
			get { return new PhantomPoint(x, y+h); }
		}

		public PhantomPoint LowerRight
		{
			get { return new PhantomPoint(x+w, y+h); }
		}

		/// <summary>
		/// Shrinks this rect to the part inside _clipRect; a rect fully outside collapses to zero
		/// width or height on the nearest clip edge. E.g. (-5,2,10,4) clipped to (0,0,8,8) moves x
		/// to 0 and drops width by 5, giving (0,2,5,4).
		/// </summary>
		public PhantomRect ClipToRect(PhantomRect _clipRect)
		{
			float _newX = x;
			float _newY = y;
			float _newW = w;
			float _newH = h;

			PhantomPoint _clipUpperLeft = _clipRect.UpperLeft;
			PhantomPoint _clipUpperRight = _clipRect.UpperRight;
			PhantomPoint _clipLowerRight = _clipRect.LowerRight;

			if (x < _clipUpperLeft.x)
			{
				_newX = _clipUpperLeft.x;
				_newW = Mathf.Max (0, w - (_clipUpperLeft.x - x));
			}
			if (y < _clipUpperLeft.y)
			{
				_newY = _clipUpperLeft.y;
				_newH = Mathf.Max (0, h - (_clipUpperLeft.y - y));
			}
			if (x > _clipUpperRight.x)
			{
				_newX = _clipUpperRight.x;
				_newW = 0;
			}
			if (y > _clipLowerRight.y)
			{
				_newY = _clipLowerRight.y;
				_newH = 0;
			}
			// Trims whatever still runs past the right or bottom edge after the moves above.
			if ((_newX + _newW) > _clipLowerRight.x)
			{
				float overflow = (_newX + _newW) - _clipLowerRight.x;
				_newW -= overflow;
			}
			if ((_newY + _newH) > _clipLowerRight.y)
			{
				float overflow = (_newY + _newH) - _clipLowerRight.y;
				_newH -= overflow;
			}

			return new PhantomRect(_newX, _newY, _newW, _newH);
		}

		
	} // PhantomRect
	
} // namespace RENNOTIA.Foundation
