/*
 * Handles Enter in the goods-edit code box. A code of 8, 13 or 14 characters is looked up as a
 * barcode and loaded into the form. Other codes are either cleared, depending on the configured
 * country, or parsed as a marking code; that sets the goods type and mark production type, loads
 * the data for the extracted GTIN and writes a price taken from the mark. Every path after Enter
 * ends by checking the auto-code button and calling its handler directly. A panel that paints a
 * dashed orange frame is also defined here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.UI.Components;
using Convert = System.Convert;
using DataRow = System.Data.DataRow;

namespace LormeVan.UI;

public partial class FGoodsEdit : ThemeForm
{
    private async void ktbCode_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Return)
            return;
        // The length test uses the trimmed text, but the untrimmed text is what gets passed to the
        // lookup below.
        switch (ktbCode.Text.Trim().Length)
        {
            case 8:
            case 13:
            case 14:
            {
                BarcodeService barcodeService = await GetDataGood(ktbCode.Text);
                SetDataBarodeService(barcodeService, ktbCode.Text);
                bsaAutoCode.Checked = ButtonCheckState.Checked;
                // The checked-changed handler is called directly with null sender and args, so it
                // must not depend on either.
                chbAutoCode_CheckedChanged(null, null);
                break;
            }
            default:
            {
                // For the four listed countries no mark parsing is attempted; the code is simply
                // cleared.
                switch ((COUNTRY)CurrentSettings_v2.Country)
                {
                    case COUNTRY.Казахстан:
                    case COUNTRY.Узбекистан:
                    case COUNTRY.Кыргызстан:
                    case COUNTRY.Другое:
                        ktbCode.Text = string.Empty;
                        bsaAutoCode.Checked = ButtonCheckState.Checked;
                        chbAutoCode_CheckedChanged(null, null);
                        break;
                    default:
                    {
                        // ToMarkType classifies the scanned text and returns the GTIN through
                        // outGtin; the later lookup uses that number, not the scanned string.
                        var markType = ((MarkProduction.ToMarkType(ktbCode.Text, out long outGtin)));

                        switch (markType.MarkCodeType)
                        {
                            case EMarkCodeType.EAN_8:
                            case EMarkCodeType.EAN_13:
                            case EMarkCodeType.EAN_14:
                                kcbTypesGoodsFP.SelectedValue = 2;
                                // A selection of "0" is replaced by "5"; any other existing choice
                                // is kept as it is.
                                kcbMarkProductionType.SelectedValue = ((kcbMarkProductionType.SelectedValue).ToString() == "0"
                                    ? "5"
                                    : (kcbMarkProductionType.SelectedValue).ToString());
                                break;
                            case EMarkCodeType.GS1_DataMatrix_1_5:
                            case EMarkCodeType.GS1_DataMatrix_2005_v21:
                            case EMarkCodeType.EAN_128:
                            case EMarkCodeType.SHZN_14_with_letters:
                            case EMarkCodeType.SHZN_20_XXXX_with_letters_or_digits:
                            case EMarkCodeType.SHZN_28:
                                kcbTypesGoodsFP.SelectedValue = 1;
                                kcbMarkProductionType.SelectedValue = ((kcbMarkProductionType.SelectedValue).ToString() == "0"
                                    ? "3"
                                    : (kcbMarkProductionType.SelectedValue).ToString());
                                break;
                            // Carton codes set the types but clear the code and return before any
                            // lookup or price update.
                            case EMarkCodeType.GS1_DataMatrix_carton:
                                kcbTypesGoodsFP.SelectedValue = 1;
                                kcbMarkProductionType.SelectedValue = ((kcbMarkProductionType.SelectedValue).ToString() == "0"
                                    ? "3"
                                    : (kcbMarkProductionType.SelectedValue).ToString());
                                ktbCode.Text = string.Empty;
                                bsaAutoCode.Checked = ButtonCheckState.Checked;
                                chbAutoCode_CheckedChanged(null, null);
                                return;
                            case EMarkCodeType.Tobac_GS1_DataMatrix_1_5:
                                kcbTypesGoodsFP.SelectedValue = 1;
                                kcbMarkProductionType.SelectedValue = "1520";
                                break;
                            case EMarkCodeType.Meat_GS1_DataMatrix_1_5:
                            case EMarkCodeType.Water_GS1_DataMatrix_1_5:
                                // For meat and water marks the goods type combobox is left
                                // unchanged; only the mark production type and the age prompt are
                                // set.
                                kcbMarkProductionType.SelectedValue = "1";
                                chbAskAge.Checked = true;
                                break;
                            // Unrecognised mark types clear the code and return early, like the
                            // carton case.
                            default:
                                ktbCode.Text = string.Empty;
                                bsaAutoCode.Checked = ButtonCheckState.Checked;
                                chbAutoCode_CheckedChanged(null, null);
                                return;
                        }
                        var barcodeServiceM = await GetDataGood(outGtin.ToString());
                        SetDataBarodeService(barcodeServiceM, outGtin.ToString());
                        ((List<Price_v3>)bsPrices.DataSource).FirstOrDefault(p => p.PriceGroupID == priceGroupId).Price = MarkProduction.GetMRC_v2(markType.Value, markType.MarkCodeType);
                        bsPrices.ResetBindings(false);
                        bsaAutoCode.Checked = ButtonCheckState.Checked;
                        chbAutoCode_CheckedChanged(null, null);
                        break;
                    }
                }

                break;
            }
        }
    }
}

/// <summary>
/// Panel that reserves space at a given size and shows only a dashed outline.
/// </summary>
internal class PlaceholderControl : Panel
{
    public PlaceholderControl(Size size)
    {
        Size = size;
        Margin = new Padding(3);
        // The transparent background leaves the dashed frame drawn in OnPaint as the only visible
        // content.
        BackColor = Color.Transparent;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        using (Pen pen = new Pen(Color.DarkOrange, 2))
        {
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // The pen is disposed after each paint by the using block.
            e.Graphics.DrawRectangle(pen, 0, 0, Width, Height);
        }
    }
}
