// Static table base: CSV text (first line column names, first column id) read from Resources.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class csvDataParent
{
	public Dictionary<string, string[]> dict = new Dictionary<string, string[]>();
	public int[] allID = new int[0];
	private Dictionary<string, int> columns = new Dictionary<string, int>();
	private List<string[]> rows = new List<string[]>();

	// Loads a table once into inst from Resources/<path>.csv; used by each Static* Instance().
	public static T Get<T>(ref T inst, string path) where T : csvDataParent, new()
	{
		if (inst == null)
		{
			inst = new T();
			TextAsset asset = Resources.Load(path) as TextAsset;
			if (asset == null)
			{
				Debug.LogError("table not found: " + path);
			}
			else
			{
				inst.ParseData(asset.text);
			}
		}
		return inst;
	}

	public void ParseData(string text)
	{
		dict.Clear();
		columns.Clear();
		rows.Clear();
		List<int> ids = new List<int>();
		List<string[]> lines = ReadLines(text ?? string.Empty);
		if (lines.Count == 0)
		{
			allID = ids.ToArray();
			return;
		}
		for (int i = 0; i < lines[0].Length; i++)
		{
			columns[lines[0][i]] = i;
		}
		for (int i = 1; i < lines.Count; i++)
		{
			string[] row = lines[i];
			rows.Add(row);
			dict[row[0]] = row;
			int id;
			if (int.TryParse(row[0], out id))
			{
				ids.Add(id);
			}
		}
		allID = ids.ToArray();
	}

	// Splits CSV text into rows of cells; a cell may be quoted ("a,b" with "" for a quote).
	private static List<string[]> ReadLines(string text)
	{
		List<string[]> lines = new List<string[]>();
		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i <= text.Length; i++)
		{
			char c = i < text.Length ? text[i] : '\n';
			if (quoted)
			{
				if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
				else if (c == '"') quoted = false;
				else cell.Append(c);
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { cells.Add(cell.ToString()); cell.Length = 0; }
			else if (c == '\n')
			{
				cells.Add(cell.ToString());
				cell.Length = 0;
				if (cells.Count > 1 || cells[0].Length > 0)
				{
					lines.Add(cells.ToArray());
				}
				cells.Clear();
			}
			else if (c != '\r') cell.Append(c);
		}
		return lines;
	}

	public int num()
	{
		return rows.Count;
	}

	// Every row with its cells, in file order; [i, 0] is the id.
	public string[,] getDataArray()
	{
		string[,] data = new string[rows.Count, columns.Count];
		for (int i = 0; i < rows.Count; i++)
		{
			for (int j = 0; j < columns.Count && j < rows[i].Length; j++)
			{
				data[i, j] = rows[i][j];
			}
		}
		return data;
	}

	public bool hasKey(string column)
	{
		return columns.ContainsKey(column);
	}

	public bool HasData(int id)
	{
		return dict.ContainsKey(id.ToString());
	}

	// A missing row or column gives an empty string (0 from getInt and getFloat).
	public string getStr(string id, string column)
	{
		string[] row;
		int col;
		if (id == null || column == null || !dict.TryGetValue(id, out row) || !columns.TryGetValue(column, out col) || col >= row.Length)
		{
			return string.Empty;
		}
		return row[col];
	}

	public string getStr(int id, string column)
	{
		return getStr(id.ToString(), column);
	}

	public int getInt(int id, string column)
	{
		string s = getStr(id, column);
		int i;
		if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
		{
			return i;
		}
		return (int)getFloat(id, column);
	}

	public float getFloat(int id, string column)
	{
		float f;
		float.TryParse(getStr(id, column), NumberStyles.Float, CultureInfo.InvariantCulture, out f);
		return f;
	}
}
