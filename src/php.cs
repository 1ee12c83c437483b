/*
 * Talks to a ranking server at url: Start fetches the ranking into the static getscore and getname
 * arrays, and post sends inputname with global.score as form fields.
 */
using System;
using UnityScript.Lang;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable, AddComponentMenu("Scripts/php")]
public class php : MonoBehaviour
{
    public string url;
    [NonSerialized]
    public static string inputname;
    [NonSerialized]
    public static UnityScript.Lang.Array getname = new UnityScript.Lang.Array();
    [NonSerialized]
    public static UnityScript.Lang.Array getscore = new UnityScript.Lang.Array();

    public virtual void Start()
    {
        StartCoroutine_Auto(get_server_ranking());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator post()
    {
        int score = global.score;
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddField("name", inputname);
        wwwForm.AddField("score", score);
        WWW gettext = new WWW(url, wwwForm);
        yield return gettext;
        // A failed post prints its error instead.
        print(gettext.error == null ? "送信が完了しました" : gettext.error);
    }

    public virtual IEnumerator get_server_ranking()
    {
        WWW www = new WWW(url);
        yield return www;
        string data = www.text;
        // Each line is read as score,name; the loop stops one short of the split array, so the
        // empty piece after a trailing newline is skipped, e.g. "120,ab\n90,cd\n" gives three
        // pieces and two entries.
        string[] words = data.Split(('\n'));
        UnityScript.Lang.Array tmp = new UnityScript.Lang.Array();
        int i = 0;
        while (i < words.Length - 1)
        {
            tmp = (UnityScript.Lang.Array) words[i].Split(new char[]{','});
            // Entries are written by index into the shared statics, so a shorter reply leaves
            // older entries past its end in place.
            php.getscore[i] = tmp[0];
            php.getname[i] = tmp[1];
            i++;
        }
    }

    public virtual void Main()
    {
        url = "http://ranking.example/ranking.php";
    }
}
