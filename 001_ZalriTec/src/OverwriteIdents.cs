/*
 * Pairs an old and a new IdentData reference; the copy constructor shares both references rather
 * than cloning them. Dispose only sets the pair to null, once.
 */
using ZalriTec;
using System;

public class OverwriteIdents : IDisposable
{
    public IdentData OldIdent;
    public IdentData NewIdent;

    private bool IsDisposed;

    public OverwriteIdents()
    {
      OldIdent = null;
      NewIdent = null;
    }//NEW

    public OverwriteIdents(OverwriteIdents owid)
    {
        OldIdent = owid.OldIdent;
        NewIdent = owid.NewIdent;
    }//Copy NEW   

    public OverwriteIdents(IdentData oldd, IdentData newd)
    {
      OldIdent = oldd;
      NewIdent = newd;
    }

    ~OverwriteIdents()
    {
        Dispose(false);
    }//Descrutor

    public void Clear()
    {
        OldIdent = NewIdent = null;
    }// Clear

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }//Dispose

    protected virtual void Dispose(bool disposing)
    {
        // The guard limits Clear to the first call, whether that comes from Dispose or from the
        // finalizer.
        if (IsDisposed)
            return;
        Clear();
        IsDisposed = true;
    }//Dispose end
}
