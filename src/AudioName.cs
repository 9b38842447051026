/// <summary>
/// 音效名: each plays the clip of the same name
/// </summary>
public enum AudioName {
    ui_button_close
}
