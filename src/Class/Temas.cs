/*
 * Applies the colours of a CatTemas record to DevExpress grids, popups and buttons, and toggles
 * visibility of toolbar items and grid columns. Every colour is built by putting "#" in front of a
 * theme field and parsing it with ColorTranslator.FromHtml, so the fields must hold hex colour
 * digits without the hash. Grid headers, the pager panel and toolbar hover use the principal
 * colour. Page numbers, focused and group rows and resting toolbar items use the second colour,
 * with white text. Edit-form headers, popups and buttons use the popup banner, form and button
 * fields. The class holds no state, so calls can come in any order.
 */
using System.Collections.Generic;
using System.Web;
using System.Drawing;
using Sistema_web.Modelo;

namespace Sistema_web.Class
{
    public class Temas
    {
        /// <summary>
        /// Styles the grid exactly as the two-argument overload does, then colours each named
        /// toolbar item. toolbarName must name an existing toolbar, and every entry of tooltipList
        /// must name an item in it.
        /// </summary>
        public void fncCargarTemaBase(CatTemas tema,DevExpress.Web.ASPxGridView gridView,string toolbarName,List<string> tooltipList)
        {
            gridView.Styles.Header.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPrincipalColor);
            gridView.Styles.Header.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");

            gridView.Styles.PagerBottomPanel.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPrincipalColor);
            gridView.StylesPager.Pager.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            gridView.StylesPager.PageNumber.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);
            gridView.StylesPager.CurrentPageNumber.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);

            gridView.Styles.FocusedRow.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);

            gridView.Styles.GroupRow.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);
            gridView.Styles.GroupRow.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");

            gridView.StylesPopup.EditForm.Header.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupBannerBackground);
            gridView.StylesPopup.EditForm.Header.Border.BorderColor= System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupBannerBackground);

            gridView.StylesPopup.EditForm.Header.ForeColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupBannerFont);

            DevExpress.Web.GridViewToolbar toolbar = gridView.Toolbars.FindByName(toolbarName);

            // Each property assignment looks the item up again by name; all six lookups return the
            // same item.
            foreach(string tip in tooltipList)
            {
                toolbar.Items.FindByName(tip).ItemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);
                toolbar.Items.FindByName(tip).ItemStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);
                toolbar.Items.FindByName(tip).ItemStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                toolbar.Items.FindByName(tip).ItemStyle.HoverStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPrincipalColor);
                toolbar.Items.FindByName(tip).ItemStyle.HoverStyle.Border.BorderColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPrincipalColor);
                toolbar.Items.FindByName(tip).ItemStyle.HoverStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            }
        }

        /// <summary>
        /// The same grid styling without any toolbar work, for grids that have no themed toolbar.
        /// </summary>
        public void fncCargarTemaBase(CatTemas tema, DevExpress.Web.ASPxGridView gridView)
        {
            gridView.Styles.Header.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPrincipalColor);
            gridView.Styles.Header.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");

            gridView.Styles.PagerBottomPanel.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPrincipalColor);
            gridView.StylesPager.Pager.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            gridView.StylesPager.PageNumber.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);
            gridView.StylesPager.CurrentPageNumber.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);

            gridView.Styles.FocusedRow.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);

            gridView.Styles.GroupRow.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaSecondColor);
            gridView.Styles.GroupRow.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");

            gridView.StylesPopup.EditForm.Header.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupBannerBackground);
            gridView.StylesPopup.EditForm.Header.Border.BorderColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupBannerBackground);

            gridView.StylesPopup.EditForm.Header.ForeColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupBannerFont);
        }

        /// <summary>
        /// Sets the background and border to the popup button background colour and the text to the
        /// popup button font colour.
        /// </summary>
        public void fncCargarTemaBaseBotones(CatTemas tema,System.Web.UI.WebControls.Button button)
        {
            button.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupButtonBackground);
            button.BorderColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupButtonBackground);
            button.ForeColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupButtonFont);
        }

        /// <summary>
        /// Gives the same colours as the Button overload, but sets the border colour through the
        /// ASPxButton Border object.
        /// </summary>
        public void fncCargarTemaBaseBotones(CatTemas tema, DevExpress.Web.ASPxButton button)
        {
            button.BackColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupButtonBackground);
            button.Border.BorderColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupButtonBackground);
            button.ForeColor = System.Drawing.ColorTranslator.FromHtml("#" + tema.HexaPopupButtonFont);
        }

        /// <summary>
        /// The header takes the banner colours, while the popup body takes the form background and
        /// font colours.
        /// </summary>
        public void fncCargarTemaBasePopup(CatTemas tema, DevExpress.Web.ASPxPopupControl popupControl)
        {
            popupControl.HeaderStyle.BackColor = ColorTranslator.FromHtml("#" + tema.HexaPopupBannerBackground);
            popupControl.HeaderStyle.ForeColor = ColorTranslator.FromHtml("#" + tema.HexaPopupBannerFont);

            popupControl.ControlStyle.BackColor= ColorTranslator.FromHtml("#" + tema.HexaPopupFormBackground);
            popupControl.ControlStyle.ForeColor = ColorTranslator.FromHtml("#" + tema.HexaPopupFormFont);
        }

        /// <summary>
        /// Shows or hides a single toolbar item. Both names are looked up with no fallback, so both
        /// must exist.
        /// </summary>
        public void fncVisibilidadTooltips(DevExpress.Web.ASPxGridView gridView,string toolbarName, string tooltipName,bool visibilidad)
        {
            DevExpress.Web.GridViewToolbar toolbar = gridView.Toolbars.FindByName(toolbarName);
            toolbar.Items.FindByName(tooltipName).Visible = visibilidad;
        }

        /// <summary>
        /// Looks the column up by its string key in the grid's Columns collection.
        /// </summary>
        public void fncVisibilidadColums(DevExpress.Web.ASPxGridView gridView, string columnName,bool visibilidad)
        {
            gridView.Columns[columnName].Visible= visibilidad;
        }
    }
}
