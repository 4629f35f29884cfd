/// <summary>
/// Signature for INIFile's change event, raised with the file object after a dirty write.
/// </summary>
public delegate void INIFileChangedHandler(object sender, WelleNex.IniSettings.INIFileEventArgs e);
