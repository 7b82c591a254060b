/*
 * Holds a local variable's name and comment together with a lower-case copy of the name. The
 * constructors, CopyFrom and the Name setter keep that copy in step with the name.
 */
using System;

public class LocalVar : IComparable<LocalVar>,IDisposable
{
	#region Felder
	string FName = "";
	string FComment = "";
	#endregion

	#region Felder
	string FLName = "";
	#endregion

	#region Konstruktoren
	public LocalVar()
	{
		FName = "";
		FLName = "";
		FComment = "";
	}
	public LocalVar(LocalVar lv)
	{
		FName = lv.Name;
		FLName = lv.LName;
		FComment = lv.Comment;
	}
	public LocalVar(string name, string comment = "")
	{
		FName = name;
		FLName = name.ToLower();
		FComment = comment;
	}
	#endregion

	#region Properties
	public string Name
	{
		get { return FName; }
		set {
			FName = value;
			FLName = FName.ToLower();
		}
	}
	public string Comment
	{
		get { return FComment; }
		set { FComment = value; }
	}
	/// <summary>
	/// Read-only; it changes only through Name, CopyFrom or a constructor.
	/// </summary>
	public string LName { get { return FLName; } }
	#endregion

	#region Functions
	public void CopyFrom(LocalVar lv)
	{
		FName = lv.Name;
		FLName = lv.LName;
		FComment = lv.Comment;
	}
	#endregion

	#region IComparrable<LocalVar>
	public int CompareTo(LocalVar b)
	{
		// Only equality counts: names equal apart from letter case give 0, and any difference
		// gives -1, whichever name would sort first.
		if (FLName != b.LName) return -1;
		return 0;
	}
	#endregion

	#region IDisposable Support
	private bool disposedValue = false;
	/// <summary>
	/// Only records that Dispose ran; no resources are released.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			disposedValue = true;
		}
	}
	public void Dispose()
	{
		Dispose(true);
	}
	#endregion
}
