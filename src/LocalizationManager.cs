/*
 * A lazily built singleton that loads two key=value text resources into dictionaries and returns
 * strings for the current language. The language is held both in the language field and in the
 * "lang" pref.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalizationManager {
	
	private static LocalizationManager _instance;
	
	private Dictionary<string, string> chineseDic = new Dictionary<string, string>();
	private Dictionary<string, string> englishDic = new Dictionary<string, string>();
	
	private const string chinese = "zh";
	private const string english = "en";
	public string language = chinese;
	
	public LocalizationManager()
	{
		TextAsset text = Resources.Load<TextAsset>("My/lang/zh");
		string content = text.text;
		// Lines are split only on '\n', so a trailing '\r' from Windows line endings stays at the
		// end of the value. Lines without '=' are skipped.
		string[] all = content.Split (new char[]{'\n'});
		foreach (string kvStr in all)
		{
			if(kvStr == null || kvStr.IndexOf('=') < 0){
				continue;
			}
			// Only the text before the first '=' and between the first and second '=' is used, so
			// a=b=c maps a to b. A repeated key makes Add throw.
			string[] arrStr = kvStr.Split(new char[]{'='});
			chineseDic.Add(arrStr[0], arrStr[1]);
		}
		
		TextAsset text1 = Resources.Load<TextAsset>("My/lang/en");
		string content1 = text1.text;
		string[] all1 = content1.Split (new char[]{'\n'});
		foreach (string kvStr1 in all1)
		{
			if(kvStr1 == null || kvStr1.IndexOf('=') < 0){
				continue;
			}
			string[] arrStr1 = kvStr1.Split(new char[]{'='});
			englishDic.Add(arrStr1[0], arrStr1[1]);
		}
	}
	
	public static LocalizationManager GetInstance
	{
		get{
			if(_instance == null)
			{
				_instance = new LocalizationManager();
                // On first use, a missing pref defaults to en for the "overseas" channel and to zh
                // otherwise. This needs Constant.instance to exist already.
                if (!PlayerPrefs.HasKey("lang"))
                {
                    if (Constant.instance.getChannel() == "overseas")
                    {
                        PlayerPrefs.SetString("lang", english);
                    }
                    else
                    {
                        PlayerPrefs.SetString("lang", chinese);
                    }
                }
                _instance.setLang(PlayerPrefs.GetString("lang"));
			}
			return _instance;
		}
	}
	
	public void setLang(string lan)
	{
		language = lan;
		PlayerPrefs.SetString("lang", lan);
	}
	
	public string GetValue(string key)
	{
		// Any language other than zh reads the English table. A missing key returns null.
		if(language == chinese){
			if(!chineseDic.ContainsKey(key)){
				return null;
			}
			string val = null;
			chineseDic.TryGetValue(key,out val);
			return val;
		}else{
			if(!englishDic.ContainsKey(key)){
				return null;
			}
			string val = null;
			englishDic.TryGetValue(key,out val);
			return val;
		}
	}
}
