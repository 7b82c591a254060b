using ZalriTec;
using System;
using System.Collections.Generic;
#if ZalriTec
	using System.Windows.Forms;
#endif
using System.Linq;

public class Idents
{
	#region Members
	private Dictionary<int, IdentData> IdentList = new Dictionary<int, IdentData>();
	#endregion

	#region Functions
	public bool Remove(IdentData id)
	{
		bool res = IdentList.Remove(id.GetHashCode());
		int fkey = 0;
		if (!res)
		{
			foreach (KeyValuePair<int, IdentData> kvp in IdentList)
			{
				if (kvp.Value == id)
				{
					fkey = kvp.Key;
					res = true;
					break;
				}
			}
			if (res) res = IdentList.Remove(fkey);
		}
		return res;
	}
	public void RemoveAll()
	{
		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			kvp.Value.Dispose();
		}
		IdentList.Clear();
	}
	public void Add(IdentData id)
	{
		int ha = id.GetHashCode();
		if (!IdentList.ContainsKey(ha))
		{
			IdentList.Add(ha, id);
		}
	}
	public Dictionary<int, IdentData> FindAll()
	{
		return new Dictionary<int, IdentData>(IdentList);

	}
	public Dictionary<int, IdentData> FindAllOnce()
	{
		// ohne Duplikate
		Dictionary<int, IdentData> gol = new Dictionary<int, IdentData>();
		List<string> scan = new List<string>();
		IdentData id;
		string Test;
		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			id = kvp.Value;
			Test = string.Format("{0} {1}", id.UName, (int)id.Typ);
			if (!scan.Contains(Test))
			{
				scan.Add(Test);
				gol.Add(kvp.Key, id);
			}
		}
		scan.Clear();
		return gol;
	}
	public Dictionary<int, IdentData> FindAll(As_Datei.ASTypes typ, As_Datei.ASSubTypes styp = As_Datei.ASSubTypes.All, As_Datei.ASSigTypes sigtyp = As_Datei.ASSigTypes.All)
	{
		Dictionary<int, IdentData> gol = new Dictionary<int, IdentData>();
		IdentData id;

		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			id = kvp.Value;
			if (id.Typ == typ)
			{
				switch (styp)
				{
					case As_Datei.ASSubTypes.Signal:
						if (!id.IsSignal) continue;

						if (!id.IsSigOutput && sigtyp == As_Datei.ASSigTypes.Output) continue;
						if (!id.IsSigInput && sigtyp == As_Datei.ASSigTypes.Input) continue;
						if (!id.IsSigIntern && sigtyp == As_Datei.ASSigTypes.Intern) continue;
						if (!id.IsSigSystem && sigtyp == As_Datei.ASSigTypes.System) continue;
						break;
					case As_Datei.ASSubTypes.Tool:
						if (!id.IsTool) continue;
						break;
					case As_Datei.ASSubTypes.Base:
						if (!id.IsBase) continue;
						break;
					case As_Datei.ASSubTypes.Frame:
						if (!id.IsFrame) continue;
						break;
					case As_Datei.ASSubTypes.Bool:
						if (!id.IsBool) continue;
						break;
					case As_Datei.ASSubTypes.None:
						if (id.IsSignal || id.IsTool || id.IsBase || id.IsFrame || id.IsBool) continue;
						break;
				}
				gol.Add(kvp.Key, id);
			}
		}
		return gol;
	}
	public List<IdentData> FindAllList(As_Datei.ASTypes typ, As_Datei.ASSubTypes styp = As_Datei.ASSubTypes.All, As_Datei.ASSigTypes sigtyp = As_Datei.ASSigTypes.All)
	{
		List<IdentData> gol = new List<IdentData>();
		IdentData id;
		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			id = kvp.Value;
			if (id.Typ == typ)
			{
				switch (styp)
				{
					case As_Datei.ASSubTypes.Signal:
						if (!id.IsSignal) continue;

						if (!id.IsSigOutput && sigtyp == As_Datei.ASSigTypes.Output) continue;
						if (!id.IsSigInput && sigtyp == As_Datei.ASSigTypes.Input) continue;
						if (!id.IsSigIntern && sigtyp == As_Datei.ASSigTypes.Intern) continue;
						if (!id.IsSigSystem && sigtyp == As_Datei.ASSigTypes.System) continue;
						break;
					case As_Datei.ASSubTypes.Tool:
						if (!id.IsTool) continue;
						break;
					case As_Datei.ASSubTypes.Base:
						if (!id.IsBase) continue;
						break;
					case As_Datei.ASSubTypes.Frame:
						if (!id.IsFrame) continue;
						break;
					case As_Datei.ASSubTypes.Bool:
						if (!id.IsBool) continue;
						break;
					case As_Datei.ASSubTypes.None:
						if (id.IsSignal || id.IsTool || id.IsBase || id.IsFrame || id.IsBool) continue;
						break;
				}
				gol.Add(id);
			}
		}
		return gol;
	}
	public Dictionary<int, IdentData> FindAll(As_Datei.ASTypes typ, string name, As_Datei.ASSubTypes styp = As_Datei.ASSubTypes.All)
	{
		Dictionary<int, IdentData> gol = new Dictionary<int, IdentData>();
		IdentData id;
		string chkname = name.ToUpper();
		bool ischkarr = name.Contains('[');
		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			id = kvp.Value;
			if (typ == As_Datei.ASTypes.All || id.Typ == typ)
			{
				if ((id.UName == chkname && !ischkarr) || id.UNameArray == chkname)
				{
					switch (styp)
					{
						case As_Datei.ASSubTypes.Signal:
							if (!id.IsSignal) continue;
							break;
						case As_Datei.ASSubTypes.Tool:
							if (!id.IsTool) continue;
							break;
						case As_Datei.ASSubTypes.Base:
							if (!id.IsBase) continue;
							break;
						case As_Datei.ASSubTypes.Frame:
							if (!id.IsFrame) continue;
							break;
						case As_Datei.ASSubTypes.Bool:
							if (!id.IsBool) continue;
							break;
						case As_Datei.ASSubTypes.None:
							if (id.IsSignal || id.IsTool || id.IsBase || id.IsFrame || id.IsBool) continue;
							break;
					}
					gol.Add(kvp.Key, id);
				}
			}
		}
		return gol;
	}
	public SortedDictionary<int, IdentData> GetSignals()
	{
		// gefundene Signale
		SortedDictionary<int, IdentData> Signals = new SortedDictionary<int, IdentData>();
		IdentData id;
		int Nr;
		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			id = kvp.Value;
			if (id.Typ == As_Datei.ASTypes.Reals && id.IsSignal && !Signals.ContainsValue(id))
			{
				Nr = Convert.ToInt32(id.Values[0]);
				if (!Signals.ContainsKey(Nr)) Signals.Add(Nr, id);
			}
		}
		return Signals;
	}
	public Dictionary<int, IdentData> GetAllSignals()
	{
		// alle Signals im Programm
		Dictionary<int, IdentData> Signals = new Dictionary<int, IdentData>();
		IdentData id;

		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			id = kvp.Value;
			if (id.Typ == As_Datei.ASTypes.Reals && id.IsSignal)
			{
				Signals.Add(kvp.Key, id);
			}
		}
		return Signals;
	}
	public IdentData GetMainProgram()
	{
		IdentData Data;
		foreach (KeyValuePair<int, IdentData> kvp in IdentList)
		{
			Data = kvp.Value;
			if (Data.Typ == As_Datei.ASTypes.Program && Data.IsMain)
			{
				return Data;
			}
		}
		return null;
	}
	#endregion
}
