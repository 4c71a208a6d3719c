/*
 * Keeps four separate lists of integer ids for one segment. Register and remove calls keep each id
 * at most once per list. The GetList overloads either return a stored list directly or merge one
 * list into a caller's list, skipping ids it already holds and optionally stopping after a set
 * number of new ids.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Windows;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

namespace SnowSurvival
{
    public class CollisionSegment
    {
        /***************************************************
         * Members
         **************************************************/

        List<int>[] PropKeyList;

        /***************************************************
         * Constructor
         **************************************************/

        public CollisionSegment()
        {
            // There are exactly four lists, so every arrayIndex or index argument must be 0 to 3
            // or the array access throws IndexOutOfRangeException.
            PropKeyList = new List<int>[4];
            for (int i = 0; i < 4; i++)
                PropKeyList[i] = new List<int>();
        }

        /***************************************************
         * Methods
         **************************************************/

        public void RegisterWithSegment(int arrayIndex, int uid)
        {
            // The linear Contains check keeps a second registration of the same uid from adding a
            // duplicate.
            if (PropKeyList[arrayIndex].Contains(uid) == false)
                PropKeyList[arrayIndex].Add(uid);
        }

        public void RemoveFromSegment(int arrayIndex, int uid)
        {
            if (PropKeyList[arrayIndex].Contains(uid))
                PropKeyList[arrayIndex].Remove(uid);
        }

        public List<int> GetList(int index)
        {
            // Returns the stored list itself, not a copy, so any change the caller makes alters
            // this segment.
            return PropKeyList[index];
        }

        public void GetList(int index, ref List<int> list)
        {
            // Skipping ids the caller already has lets several segments be merged into one list
            // without repeats.
            foreach (int val in PropKeyList[index])
            {
                if (list.Contains(val) == false)
                    list.Add(val);
            }
        }

        public void GetList(int index, ref List<int> list, int maxTargets)
        {
            foreach (int val in PropKeyList[index])
            {
                if (list.Contains(val) == false)
                {
                    list.Add(val);
                    // Only newly added ids count toward the cap. For example, with ids {5,7,9}, a
                    // list already holding 5 and maxTargets 2, the method adds 7 and 9, then
                    // returns.
                    maxTargets--;

                    // The check comes after the add, so a maxTargets of zero or less still adds
                    // one id.
                    if (maxTargets <= 0) return;
                }
            }
        }
    }
}
