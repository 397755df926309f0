/*
 * Holds one robot's settings. The constructor loads the XML file at once and fills the public
 * fields: name, type and ini file come from its arguments, and everything else comes from child
 * elements of RoboterConfig.
 */
using System;
using System.Xml;
using System.Windows.Forms;


/*
 *  Lesen der XMl-Datei. Die Datei wird im cTor eingelesen und die Werte stehen in 
 * den entsprechenden Membern.
 * */
namespace RoboNetBurner
{
   public class RoboterConFigClass
   {
      public string RoboterName = "";
      public string RoboterTyp = "0";
      public string RoboterIniFile = "";
      public bool KioskModus = false;
      public bool UsePrintOptions = false;
      public string Bin0Media = "";
      public string Bin1Media = "";
      public string PrintQuality = "";
      public decimal InnerDiam = 260.0M;
      public decimal OuterDiam = 15.0M;


      public RoboterConFigClass(string XMLDatei, string _RoboterTmpName, string _RoboterTyp, string _RoboterIniFile)
      {
         XmlDocument doc = new XmlDocument();

         doc.Load(XMLDatei);
         RoboterName = _RoboterTmpName;
         RoboterTyp = _RoboterTyp;
         RoboterIniFile = _RoboterIniFile;

         // SelectSingleNode returns null for a missing element, so any absent tag makes the next
         // InnerText access throw. Convert.ToBoolean accepts only True or False, case-insensitive.
         XmlNode node = doc.SelectSingleNode("/RoboterConfig/KioskModus");
         KioskModus = Convert.ToBoolean(node.InnerText);

         // The right bin goes into Bin0Media and the left into Bin1Media.
         node = doc.SelectSingleNode("/RoboterConfig/cb_binRight");
         Bin0Media = node.InnerText;

         node = doc.SelectSingleNode("/RoboterConfig/cb_binLeft");
         Bin1Media = node.InnerText;

         node = doc.SelectSingleNode("/RoboterConfig/checkBoxSetPrinterSettings");
         UsePrintOptions = Convert.ToBoolean(node.InnerText);

         node = doc.SelectSingleNode("/RoboterConfig/comboBoxQuality");
         PrintQuality = (node.InnerText);

         node = doc.SelectSingleNode("/RoboterConfig/numericUpDownInnerDiam");
         // Parsed with the current culture's decimal separator, so the file's number format must
         // match the culture set at startup.
         InnerDiam = Convert.ToDecimal(node.InnerText);

         node = doc.SelectSingleNode("/RoboterConfig/numericUpDownOuterMargin");
         OuterDiam = Convert.ToDecimal(node.InnerText);
      }
   }
}
