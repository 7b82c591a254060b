/*
 * Holds one comparison entry: its kind, name, position (line, column, length), the line text, a
 * linked IdentData and flags for the left and right side. Disposing only resets these fields
 * through Clear, and only once.
 */
using ZalriTec;
using System;


namespace As_Datei
{ 
  public class CompareData : IDisposable
  {
    public CompareDataTyp Typ;
    public string Name;
    public int LineNr;
    public int CharNr;
    public int Length;
    public string Line;
    public IdentData Id;

    public bool IsLeft;
    public bool IsRight;
    private bool disposedValue;

    public CompareData()
    {
      Typ = CompareDataTyp.None;
      Name = "";
      LineNr = 0;
      CharNr = 0;
      Length = 0;
      Line = "";
      Id = null;
      IsLeft = false;
      IsRight = false;
    }

    /// <summary>
    /// Copies field by field, so the new entry refers to the same IdentData object as cd.
    /// </summary>
    public CompareData(CompareData cd)
    {
      Typ = cd.Typ;
      Name = cd.Name;
      LineNr = cd.LineNr;
      CharNr = cd.CharNr;
      Length = cd.Length;
      Line = cd.Line;
      Id = cd.Id;
      IsLeft = cd.IsLeft;
      IsRight = cd.IsRight;
    }

    public void Clear()
    {
      Typ = CompareDataTyp.None;
      Name = "";
      LineNr = 0;
      CharNr = 0;
      Length = 0;
      Line = "";
      Id = null;
      IsLeft = false;
      IsRight = false;
    }

    protected virtual void Dispose(bool disposing)
    {
      // The flag makes repeated calls do nothing; the disposing argument is ignored, since both
      // paths run the same Clear.
      if (!disposedValue)
      {
        Clear();
        disposedValue = true;
      }
    }

    ~CompareData()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  } //CompareData
} //Namespace
