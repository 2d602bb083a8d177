/*
 * Orders TeamData by points, highest first, because y is compared against x.
 */
using System;
using System.Collections;
using AssemblyCSharp;

public class TeamComparer : IComparer  {

    public int Compare(object x, object y)
    {
             return ((TeamData)y).GetPoints().CompareTo(((TeamData)x).GetPoints());
    }

 }
