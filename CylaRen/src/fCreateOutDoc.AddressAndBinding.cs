/*
 * Copies an address object's fields into a panel's header text boxes and returns them joined on
 * one line. It also writes a control's text into a named property of an object by reflection, then
 * binds the control's Text to that property. GetAddress finds each box by a name built from
 * "mdtbh", the tmpName prefix and a field suffix.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dadata;
using TeltaRexControls;
using CylaRen;
using CylaRen.Models;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Formatting = Newtonsoft.Json.Formatting;

namespace CylaRen
{
    public partial class fCreateOutDoc:Form
    {
        /// <summary>
        /// Every named control must exist in tlp. For example, tmpName "Reg" gives "mdtbhRegCity",
        /// and a missing one makes the cast yield null and the Text assignment throw.
        /// </summary>
        private string GetAddress(dynamic address, TableLayoutPanel tlp,string tmpName)
        {
            if (address == null) return string.Empty;

            TeltaRexTextBoxHeader kodregion = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "CodeRegion"];
            kodregion.Text = address.КодРегион;

            TeltaRexTextBoxHeader index = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "Index"];
            index.Text = address.Индекс;

            TeltaRexTextBoxHeader city = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "City"];
            city.Text = address.Город;

            TeltaRexTextBoxHeader nasPunkt = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "NasPunkt"];
            nasPunkt.Text = address.НаселПункт;

            TeltaRexTextBoxHeader raion = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "Raion"];
            raion.Text = address.Район;

            TeltaRexTextBoxHeader street = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "Street"];
            street.Text = address.Улица;

            TeltaRexTextBoxHeader house = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "House"];
            house.Text = address.Дом;

            TeltaRexTextBoxHeader korpus = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "Korpus"];
            korpus.Text = address.Корпус;

            TeltaRexTextBoxHeader appartament = (TeltaRexTextBoxHeader)tlp.Controls["mdtbh" + tmpName + "Appartament"];
            appartament.Text = address.Кварт;

            // Fields are joined by single spaces in a fixed order. A null field becomes empty
            // text, so it leaves a double space.
            return $"{address.КодРегион} {address.Индекс} {address.Город} {address.НаселПункт} {address.Район} {address.Улица} {address.Дом} {address.Корпус} {address.Кварт}";
        }

        private void TextBox_TextChanged<T>(object sender, string propertyName, object obj)
            where T : new()
        {
            Control txtBox = sender as Control;
            if (txtBox != null)
            {
                // A fresh T replaces a null obj, but the caller's reference stays null; the new
                // object is reached only through the binding added below.
                if (obj == null)
                    obj = new T();

                var Property = typeof(T).GetProperty(propertyName);

                // An unknown property name leaves the control and its bindings unchanged. SetValue
                // assigns a string, so the property must accept one.
                if (Property != null)
                {
                    Property.SetValue(obj, txtBox.Text);
                    // The old binding is cleared first because WinForms throws ArgumentException
                    // when a second binding targets the same Text property.
                    txtBox.DataBindings.Clear();
                    txtBox.DataBindings.Add("Text", obj, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
        }
    }
}
