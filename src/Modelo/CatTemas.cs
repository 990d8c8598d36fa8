/*
 * Holds one theme: a key, a GUID string and a long set of string settings, one per page element
 * named in the property, covering menus, dropdowns, banners, buttons, links, cards, nav pills, the
 * registration form and popups. Inscripciones reads an instance from the session key BaseColors
 * and passes it, along with its grid and toolbar names, to Temas.fncCargarTemaBase. Every setting
 * is a plain string that may be null, and nothing here checks its format.
 */
using System;

namespace Sistema_web.Modelo
{
    public partial class CatTemas
    {
        /// <summary>
        /// Int key; ClubClubs holds a nullable OIDTema of the same type.
        /// </summary>
        public int OIDTema { get; set; }
        public string Guid { get; set; }
        public string HexaPrincipalColor { get; set; }
        public string HexaSecondColor { get; set; }
        /// <summary>
        /// Dropdown settings come in background and font pairs for the normal, hover and focus
        /// states.
        /// </summary>
        public string HexaDropdownBackground { get; set; }
        public string HexaDropdownFont { get; set; }
        public string HexaDropdownHoverBackground { get; set; }
        public string HexaDropdownHoverFont { get; set; }
        public string HexaDropdownFocusBackground { get; set; }
        public string HexaDropdownFocusFont { get; set; }
        /// <summary>
        /// Banner, top bar and button settings follow; most buttons have a separate hover entry.
        /// </summary>
        public string HexaBannerSuperior { get; set; }
        public string HexaBannerInferior { get; set; }
        public string HexaBannerLabel { get; set; }
        public string HexaBannerLabelHover { get; set; }
        public string HexaBarrSupMensajes { get; set; }
        public string HexaBarrSupModalLogOut { get; set; }
        public string HexaBarrSupModalLabelLogOut { get; set; }
        public string HexaButtonCancel { get; set; }
        public string HexaButtonCancelHover { get; set; }
        public string HexaButtonLogOut { get; set; }
        public string HexaButtonLogOutHover { get; set; }
        public string HexaLink { get; set; }
        public string HexaLinkHover { get; set; }
        /// <summary>
        /// Menu and submenu settings are split by label, icon, hover and selected states.
        /// </summary>
        public string HexaMenu1 { get; set; }
        public string HexaMenu2 { get; set; }
        public string HexaMenuLabel { get; set; }
        public string HexaMenuIcons { get; set; }
        public string HexaMenuHeading { get; set; }
        public string HexaMenuDivider { get; set; }
        public string HexaMenuToggle { get; set; }
        public string HexaMenuToggleIcons { get; set; }
        public string HexaMenuLabelHover { get; set; }
        public string HexaMenuIconHover { get; set; }
        public string HexaMenuLabelSelected { get; set; }
        public string HexaMenuIconSelected { get; set; }
        public string HexaSubMenu { get; set; }
        public string HexaSubMenuLabel { get; set; }
        public string HexaSubMenuLabelSelected { get; set; }
        public string HexaSubMenuLabelHover { get; set; }
        public string HexaSubMenuHover { get; set; }
        /// <summary>
        /// Heading is the only member without the Hexa prefix, yet it is a string like the rest.
        /// </summary>
        public string Heading { get; set; }
        public string HexaDatosFont { get; set; }
        public string HexaCardFotoBorder { get; set; }
        public string HexaCardHeaderBackground { get; set; }
        public string HexaCardHeaderBorder { get; set; }
        public string HexaCardHeaderFont { get; set; }
        public string HexaButtonFollowBackground { get; set; }
        public string HexaButtonFollowBorder { get; set; }
        public string HexaButtonFollowFont { get; set; }
        public string HexaNavPillsActiveBackground { get; set; }
        public string HexaNavPillsHoverBackground { get; set; }
        public string HexaNavPillsFont { get; set; }
        public string HexaNavPillsHoverFont { get; set; }
        /// <summary>
        /// The registration header uses two entries, Color1 and Color2.
        /// </summary>
        public string HexaRegistroHeaderColor1 { get; set; }
        public string HexaRegistroHeaderColor2 { get; set; }
        public string HexaRegistroFont { get; set; }
        public string HexaRegistroButtonBackground { get; set; }
        public string HexaRegistroButtonFont { get; set; }
        public string HexaFrecuenciaBannerBackgrount { get; set; }
        public string HexaFrecuenciaBannerFont { get; set; }
        public string HexaPopupBannerBackground { get; set; }
        public string HexaPopupBannerFont { get; set; }
        public string HexaPopupFormBackground { get; set; }
        public string HexaPopupFormFont { get; set; }
        public string HexaPopupButtonBackground { get; set; }
        public string HexaPopupButtonFont { get; set; }
    }
}
