/*
 * Orders IdentData entries by one column, chosen by name at construction together with a Windows
 * Forms sort direction. Compare switches on that column name and compares the matching member of
 * both entries. It reverses the result for any order other than Ascending. An unknown column name
 * falls back to Name. For NameArray, elements of the same array are ordered by their numeric
 * indices rather than by their text.
 */
using ZalriTec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class IdentComparer : System.Collections.Generic.IComparer<IdentData>
{
	/// <summary>
	/// Any value other than Ascending, including None, makes Compare return the reversed order.
	/// </summary>
	SortOrder SortOrder;
	string FieldName = "";
	/// <summary>
	/// field_name must match a case label exactly, letter case included; any other string sorts by
	/// Name.
	/// </summary>
	public IdentComparer(string field_name, SortOrder so)
	{
		FieldName = field_name;
		SortOrder = so;
	}
	#region IComparer<IdentData>
	public int Compare(IdentData id1, IdentData id2)
	{
		// The start value 1 is overwritten in every branch of the switch, so it never reaches the
		// caller.
		int vgl = 1;
		switch (FieldName)
		{
			case "Name":
				// Ascending passes id1 first; otherwise the operands are swapped, which reverses
				// the member's own CompareTo result.
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Name.CompareTo(id2.Name);
				}
				else
				{
					vgl = id2.Name.CompareTo(id1.Name);
				}
				break;
			case "NameArray":
				// Only two array elements with the same type and upper-case name get the index
				// comparison. Everything else, including an array compared with a plain variable,
				// compares NameArray as text.
				if (id1.IsArray && id2.IsArray && id1.Typ == id2.Typ && id1.UName == id2.UName)
				{
					// gleicher Variablentyp und Name, dann Vergleich der Indizes
					vgl = 0;
					// Indices are compared one dimension at a time, moving to the next only while
					// the earlier ones are equal; a -1 in id1 ends the walk. Example: indices 2,5
					// against 2,3 tie in the first dimension, and 5 > 3 gives 1. If all used
					// dimensions match, vgl stays 0.
					if (id1.ArrayIndex[0] > -1)
					{
						if (id1.ArrayIndex[0] < id2.ArrayIndex[0]) vgl = -1;
						if (id1.ArrayIndex[0] > id2.ArrayIndex[0]) vgl = 1;
						if (id1.ArrayIndex[0] == id2.ArrayIndex[0] && id1.ArrayIndex[1] > -1)
						{
							if (id1.ArrayIndex[1] < id2.ArrayIndex[1]) vgl = -1;
							if (id1.ArrayIndex[1] > id2.ArrayIndex[1]) vgl = 1;
							if (id1.ArrayIndex[1] == id2.ArrayIndex[1] && id1.ArrayIndex[2] > -1)
							{
								if (id1.ArrayIndex[2] < id2.ArrayIndex[2]) vgl = -1;
								if (id1.ArrayIndex[2] > id2.ArrayIndex[2]) vgl = 1;
							}
						}
					}
				}
				else
				{
					vgl = id1.NameArray.CompareTo(id2.NameArray);
				}
				// Unlike the other cases, direction is applied here by negating the result
				// afterwards, so it also covers the index path.
				if (SortOrder != SortOrder.Ascending) vgl *= -1;
				break;
			case "Value01":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value01.CompareTo(id2.Value01);
				}
				else
				{
					vgl = id2.Value01.CompareTo(id1.Value01);
				}
				break;
			case "Value02":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value02.CompareTo(id2.Value02);
				}
				else
				{
					vgl = id2.Value02.CompareTo(id1.Value02);
				}
				break;
			case "Value03":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value03.CompareTo(id2.Value03);
				}
				else
				{
					vgl = id2.Value03.CompareTo(id1.Value03);
				}
				break;
			case "Value04":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value04.CompareTo(id2.Value04);
				}
				else
				{
					vgl = id2.Value04.CompareTo(id1.Value04);
				}
				break;
			case "Value05":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value05.CompareTo(id2.Value05);
				}
				else
				{
					vgl = id2.Value05.CompareTo(id1.Value05);
				}
				break;
			case "Value06":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value06.CompareTo(id2.Value06);
				}
				else
				{
					vgl = id2.Value06.CompareTo(id1.Value06);
				}
				break;
			case "Value07":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value07.CompareTo(id2.Value07);
				}
				else
				{
					vgl = id2.Value07.CompareTo(id1.Value07);
				}
				break;
			case "Value08":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value08.CompareTo(id2.Value08);
				}
				else
				{
					vgl = id2.Value08.CompareTo(id1.Value08);
				}
				break;
			case "Value09":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value09.CompareTo(id2.Value09);
				}
				else
				{
					vgl = id2.Value09.CompareTo(id1.Value09);
				}
				break;
			case "Value10":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Value10.CompareTo(id2.Value10);
				}
				else
				{
					vgl = id2.Value10.CompareTo(id1.Value10);
				}
				break;
			case "ValueString":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.ValueString.CompareTo(id2.ValueString);
				}
				else
				{
					vgl = id2.ValueString.CompareTo(id1.ValueString);
				}
				break;
			case "Comment":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Comment.CompareTo(id2.Comment);
				}
				else
				{
					vgl = id2.Comment.CompareTo(id1.Comment);
				}
				break;
			case "ArmNumber":
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.ArmNumber.CompareTo(id2.ArmNumber);
				}
				else
				{
					vgl = id2.ArmNumber.CompareTo(id1.ArmNumber);
				}
				break;
			// An empty or unrecognised field name sorts by Name.
			default:
				if (SortOrder == SortOrder.Ascending)
				{
					vgl = id1.Name.CompareTo(id2.Name);
				}
				else
				{
					vgl = id2.Name.CompareTo(id1.Name);
				}
				break;
		}
		return vgl;
	}
	#endregion
}
