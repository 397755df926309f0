using System.Configuration;

namespace RoboterStatus
{
    /// <summary>
    /// Grundlage der Einstellungen beider Programme. Mono schreibt Werte, die nur gelesen und nie
    /// gesetzt wurden, leer in user.config: vor dem Speichern wird darum jeder Wert neu gesetzt.
    /// </summary>
    public abstract class EinstellungenBasis : ApplicationSettingsBase
    {
        protected override void OnSettingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (SettingsPropertyValue wert in PropertyValues)
                wert.PropertyValue = wert.PropertyValue;
            base.OnSettingsSaving(sender, e);
        }
    }
}
