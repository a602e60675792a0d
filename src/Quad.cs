/*
 * Holds four corner points copied into new PhantomPoint instances, so later changes to the
 * arguments don't move the quad. Verticies builds a fresh Vector2 array in the same order on each
 * read.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class Quad
    {
        public PhantomPoint[] points;

        public Quad(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4)
        {
            points = new PhantomPoint[4];

            points[0] = new PhantomPoint(p1.x, p1.y);
            points[1] = new PhantomPoint(p2.x, p2.y);
            points[2] = new PhantomPoint(p3.x, p3.y);
            points[3] = new PhantomPoint(p4.x, p4.y);
        }

        public Vector2[] Verticies
        {
            get
            {
                return new Vector2[] { 
				new Vector2(points[0].x, points[0].y),
				new Vector2(points[1].x, points[1].y),
				new Vector2(points[2].x, points[2].y),
				new Vector2(points[3].x, points[3].y)
			};
            }
        }
    }
}
