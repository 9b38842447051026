using System;
using UnityEngine;

/// <summary>
/// 读取Resources中的文本表
/// </summary>
public class TxtReadUtil {

    /// <summary>
    /// The lines of the text asset at path; blank lines, such as the one after a final newline,
    /// are left out.
    /// </summary>
    public static string[] ReadFromFileInResources(string path) {
        TextAsset asset = (TextAsset)Resources.Load(path);
        return asset.text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
    }
}
