/*
 * Pairs an integer Id with a display Text; the parameterless constructor leaves Id at zero and
 * Text empty.
 */
using AsConfig;
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

public class ArmOptions
{
    private Int32 _Id;
    public Int32 Id
    {
        get
        {
            return _Id;
        }
        set
        {
            _Id = value;
        }
    }
    public String Text
    {
        get
        {
            return _Text;
        }
        set
        {
            _Text = value;
        }
    }
    /// <summary>
    /// Defaults to empty rather than null when no text is passed.
    /// </summary>
    private String _Text = "";
    public ArmOptions() { }
    public ArmOptions(Int32 id, String text)
    {
        _Id = id;
        _Text = text;
    }
}
