using System.Collections;
using UnityEngine;
using System.IO;


/// <summary>
/// Static key-to-text table filled from msgid/msgstr files in Resources/Languages.
/// </summary>
public class TextManager : MonoBehaviour
{

    static TextManager instance;
    static Hashtable textTable;
    public static TextManager Instance1;

    private TextManager()
    {
    }

    void Awake()
    {
        // The first instance survives scene loads, and later copies destroy themselves.
        if (Instance1 == null)
        
        {
            Instance1 = this;
            
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance1 != this) 
        {
            Destroy(gameObject);
            return;
        }
    }

    public void SetLanguage(string lang)
    {
        // Falls back to local_en when the requested file is missing.
        if (!LoadLanguage(lang))
            LoadLanguage("local_en");
    }    

    static TextManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("_LNG");
                instance = go.AddComponent<TextManager>();
            }
            return instance;
        }

    }
    static public TextManager GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// Loads a text asset from the Resources folder (assuming the name has been set.)
    /// WARNING: This will reset the entire projects hashtable.
    /// </summary>
    /// <param name="filename">Filepath of the text asset to load.</param>
    /// <returns>True if successful, false if failure.</returns>
    static public bool LoadLanguage(string filename)
    {
        TextManager i = GetInstance();

        // Special case: If fname == null, destroy the old table instead.
        if (filename == null)
        {
            textTable = null;
            return false;
        }
        string fname = "Languages/"+ filename + "";

        TextAsset textAsset = (TextAsset)Resources.Load(fname, typeof(TextAsset));

        if (textAsset == null) return false; // Kick out if the text asset came back empty.


        // If the table doesn't exist, create it.

        if (textTable == null) textTable = new Hashtable();
        // A missing asset returns earlier and keeps the old table. A found one replaces every key.
        textTable.Clear();

        // split into strings
        StringReader lines = new StringReader(textAsset.text);

        // Now parse the file
        string currentKey = null;
        string lastKey = null;
        
        string currentText = null;
        string line;
        while ((line = lines.ReadLine()) != null)
        {
            if (line.StartsWith("msgid \""))
            {
                // Strips the prefix and the closing quote: msgid "hello" gives hello.
                currentKey = line.Substring(7, line.Length - 8);
                lastKey = currentKey;
            }
            else if (line.StartsWith("msgstr \""))
            {
                currentText = line.Substring(8, line.Length - 9);
            }
            else if (currentKey != null && currentText != null)
            {
                // A following line commits the pending pair. Hashtable.Add throws on a duplicate
                // key.
                textTable.Add(currentKey, currentText);
                currentText = null;
                currentKey = null;
            }
            else if (currentText == null && (lastKey == null || line.Trim().Length == 0 || line.StartsWith("#")))
            {
                // Blank lines, comments and lines before the first msgid carry no text.
            }
            else if(currentText == null)
            {
                // With no pair pending, other lines are stored under the last msgid, and later
                // lines are appended after a newline.
                currentText = line;
                textTable.Remove(lastKey);
                textTable.Add(lastKey, currentText);
            }
            else
            {
                currentText += "\n"+line;
                textTable.Remove(lastKey);
                textTable.Add(lastKey, currentText);
            }
        }
        // The last pair has no following line to commit it.
        if (currentKey != null && currentText != null) textTable.Add(currentKey, currentText);
        // Toggling each parent off and on reruns tx_LOC.OnEnable, so visible labels take the new
        // texts.
        tx_LOC[] labels = FindObjectsOfType(typeof(tx_LOC)) as tx_LOC[];
        foreach (tx_LOC t in labels)
        {
            t.transform.parent.gameObject.SetActive(false);
            t.transform.parent.gameObject.SetActive(true);
        }
        lines.Close();
        return true;
    }

    static public string GetText(string key)
    {
        // Returns the key itself when the table is unloaded, the key is absent, or the value is
        // empty.
        if (key != null && textTable != null && textTable.ContainsKey(key))
        {
            string value = (string)textTable[key];
            if (value.Length > 0)
                key = value;
        }
        return key;
    }

}
