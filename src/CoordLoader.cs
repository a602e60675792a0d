/*
 * Parses comma-separated coordinate text, taken from a string or from a TextAsset in an asset
 * bundle. It turns each entry into a named rectangle scaled by the screen size, plus that
 * rectangle's centre point. Each entry is kept in parallel lists in load order and in a dictionary
 * by name, so lookups work by index or by key. Repeated Load calls append to the data already
 * held.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class CoordLoader
    {
        Dictionary<string, Data> dataMap;
        List<string> names;
        List<PhantomPoint> points;
        List<PhantomRect> rects;

        public CoordLoader()
        {
            dataMap = new Dictionary<string, Data>();
            names = new List<string>();
            points = new List<PhantomPoint>();
            rects = new List<PhantomRect>();
        }

        public void Load(PhantomAssetBundle assetBundle, string filename, string subdirectory, float screenWidthOverride = 0, float screenHeightOverride = 0)
        {
            TextAsset ta = assetBundle.Load<TextAsset>(filename, subdirectory);
            Load(ta.text, screenWidthOverride, screenHeightOverride);
        }

        public void Load(string text, float screenWidthOverride = 0, float screenHeightOverride = 0)
        {
            // Splitting on both newline characters and removing empty entries handles \n and \r\n
            // endings and drops blank lines, so the header is the first non-blank line.
            string[] strings = text.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            float screenWidth = screenWidthOverride;
            float screenHeight = screenHeightOverride;
            // The header is read only when both overrides are 0. If just one override is set, the
            // other stays 0. The loop skips the first line in every case.
            if (screenWidth == 0 && screenHeight == 0 && strings.Length > 0)
            {
                string[] dimens = strings[0].Split(',');
                if (dimens.Length > 0) { screenWidth = (float)Convert.ToInt32(dimens[0]); }
                if (dimens.Length > 1) { screenHeight = (float)Convert.ToInt32(dimens[1]); }
            }

            for (int i = 1; i < strings.Length; ++i)
            {
                string[] someValues = strings[i].Split(',');
                // Lines with fewer than five fields are ignored, and fields after the fifth are
                // not read.
                if (someValues.Length > 4)
                {
                    names.Add(someValues[0]);
                    // With header 480,320, the line btn,48,32,96,64 gives a rect of (0.1, 0.1,
                    // 0.2, 0.2).
                    rects.Add(new PhantomRect(Convert.ToInt32(someValues[1]) / screenWidth, Convert.ToInt32(someValues[2]) / screenHeight, Convert.ToInt32(someValues[3]) / screenWidth, Convert.ToInt32(someValues[4]) / screenHeight));
                    points.Add(rects[rects.Count - 1].Center());
                    // A repeated name makes Dictionary.Add throw after the three lists have
                    // already grown.
                    dataMap.Add(names[names.Count - 1], new Data(points[points.Count - 1], rects[rects.Count - 1]));
                }
            }
        }

        public PhantomRect GetRect(string key)
        {
            return dataMap[key].rect.Clone();
        }

        public PhantomPoint GetMidPoint(string key)
        {
            return dataMap[key].point.Clone();
        }

        public PhantomRect GetNewRect(string key)
        {
            // Builds a new rect from the stored fields instead of calling Clone.
            return new PhantomRect(dataMap[key].rect.x, dataMap[key].rect.y, dataMap[key].rect.w, dataMap[key].rect.h);
        }

        public PhantomPoint GetNewMidPoint(string key)
        {
            return new PhantomPoint(dataMap[key].point.x, dataMap[key].point.y);
        }

        public PhantomRect GetRect(int index)
        {
            return rects[index].Clone();
        }

        public PhantomPoint GetMidPoint(int index)
        {
            return points[index].Clone();
        }

        public PhantomRect GetNewRect(int index)
        {
            return new PhantomRect(rects[index].x, rects[index].y, rects[index].w, rects[index].h);
        }

        public PhantomPoint GetNewMidPoint(int index)
        {
            return new PhantomPoint(points[index].x, points[index].y);
        }

        public bool ContainsKey(string sKeyName)
        {
            return dataMap.ContainsKey(sKeyName);
        }

        public string GetName(int index)
        {
            return names[index];
        }

        public int GetDataCount()
        {
            return dataMap.Count;
        }

        /// <summary>
        /// Pairs the centre and rectangle stored under one name. They are the same objects held in
        /// the points and rects lists.
        /// </summary>
        private class Data
        {
            public PhantomPoint point;
            public PhantomRect rect;
            public Data(PhantomPoint newPoint, PhantomRect newRect)
            {
                point = newPoint;
                rect = newRect;
            }
        }
    }
}
