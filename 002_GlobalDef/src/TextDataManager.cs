// Game texts by key, from Resources/Text/text.csv (columns id,text); one language is shipped.
using System.Collections.Generic;

public class TextDataManager
{
	public enum LANGUAGE
	{
		DEFAULT,
		CN,
		TW,
	}

	public static string PayCountry = "CN";
	static LANGUAGE curLanguage = LANGUAGE.DEFAULT;

	static csvDataParent textTable;

	static csvDataParent table
	{
		get { return csvDataParent.Get(ref textTable, "Text/text"); }
	}

	public static void InitLanguage()
	{
		curLanguage = LANGUAGE.DEFAULT;
		csvDataParent.Get(ref textTable, "Text/text");
	}

	public static string GetLanguage()
	{
		return curLanguage.ToString();
	}

	public static bool IsCurrentLanguageTW()
	{
		return curLanguage == LANGUAGE.TW;
	}

	public static string GetText(string txtKey)
	{
		return GetText(txtKey, null, curLanguage);
	}

	public static string GetText(string txtKey, LANGUAGE language)
	{
		return GetText(txtKey, null, language);
	}

	// The table holds one language, so every LANGUAGE reads it; a missing key gives the key itself.
	public static string GetText(string txtKey, List<string> args, LANGUAGE language)
	{
		if (string.IsNullOrEmpty(txtKey) || !table.dict.ContainsKey(txtKey))
		{
			return txtKey;
		}
		string text = table.getStr(txtKey, "text").Replace("\\n", "\n");
		return args == null ? text : string.Format(text, args.ToArray());
	}

	// The store price shown with the text of formatKey; the billing code does not change it here.
	public static string GetPriceText(string iap, float price, string formatKey)
	{
		return string.Format(GetText(formatKey), price);
	}

	public static string GetPriceText(string iap, float price, string formatKey, object extra)
	{
		return GetPriceText(iap, price, formatKey);
	}

	public static string GetLoadingTip(int index)
	{
		StaticTips tips = StaticTips.Instance();
		if (index < 0 || index >= tips.allID.Length)
		{
			return string.Empty;
		}
		return GetStrFromStaticData(tips, tips.allID[index], "txt");
	}

	// A table's text column; a TW build reads column_TW where the table has it.
	public static string GetStrFromStaticData(csvDataParent data, int id, string column)
	{
		if (IsCurrentLanguageTW() && data.hasKey(column + "_TW"))
		{
			return data.getStr(id, column + "_TW");
		}
		return data.getStr(id, column);
	}
}
