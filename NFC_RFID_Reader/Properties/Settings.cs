namespace NFC_RFID_Reader.Properties
{
    /// <summary>
    /// Each setting is marked changed before a save: Mono's settings provider writes one still at its default as empty.
    /// The settings that other controls are bound to raise a Changed event of their own as well:
    /// Mono's bindings follow such events, not PropertyChanged.
    /// </summary>
    internal sealed partial class Settings
    {
        public event System.EventHandler SaveSessionFileChanged;
        public event System.EventHandler SendDataToCommPortChanged;
        public event System.EventHandler UsePrefixCharChanged;
        public event System.EventHandler UseTerminatingCharChanged;
        public event System.EventHandler AllwaysOnTopChanged;

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case "SaveSessionFile":
                    this.SaveSessionFileChanged?.Invoke(this, e);
                    break;
                case "SendDataToCommPort":
                    this.SendDataToCommPortChanged?.Invoke(this, e);
                    break;
                case "UsePrefixChar":
                    this.UsePrefixCharChanged?.Invoke(this, e);
                    break;
                case "UseTerminatingChar":
                    this.UseTerminatingCharChanged?.Invoke(this, e);
                    break;
                case "AllwaysOnTop":
                    this.AllwaysOnTopChanged?.Invoke(this, e);
                    break;
            }
        }

        protected override void OnSettingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (System.Configuration.SettingsPropertyValue value in this.PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }

            base.OnSettingsSaving(sender, e);
        }
    }
}
