/*
 * Manages a club's personal-training offers in gridEntrenamientos, and in a popup the trainers
 * assigned to the chosen offer in gridEntrenadoresAsignados. Requests without a club id in
 * Session["OIDEmpresa"] are sent to the login page, and every new row gets that club id. The
 * chosen offer's id is kept in hiddenEntrenador["OIDUsuario"], reset to 0 on first load and read
 * by the delete button and the assigned-trainer insert. Deleting an offer only sets Activo to
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;

using System.Web;


using Sistema_web.Modelo;
using Sistema_web.Class;

namespace Sistema_web.Personalizados
{
    public partial class Entrenamientos : System.Web.UI.Page
    {
        /// <summary>
        /// Session reads use this context, taken when the page object is built.
        /// </summary>
        private HttpContext context = HttpContext.Current;
        private TCITools.Herramientas herramientas = new TCITools.Herramientas();

        protected void Page_Load(object sender, EventArgs e)
        {

            if (context.Session["OIDEmpresa"] == null)
            {
                Response.Redirect("~/Cuenta/Iniciar-Sesion.aspx");
            }

            // Reset only on first load, so postbacks keep the selected offer.
            if (!IsPostBack)
            {
                //Reiniciamos el valor del OIDUsuario
                hiddenEntrenador["OIDUsuario"] = 0;
            }

            //Cargamos el tema base de colores
            CargarTemaBase();



        }

        #region METODOS


        /// <summary>
        /// Themes the offers grid, the popup and the assigned-trainer grid from the session theme.
        /// Each list names the toolbar items of its own grid.
        /// </summary>
        private void CargarTemaBase()
        {
            //Variable para la carga de los temas de colores 
            Temas colorTemas = new Temas();
            //Variable que obtine el tema de colores
            CatTemas temaColore = (HttpContext.Current.Session["BaseColors"]) as CatTemas;
            //Lista de Toolbar para los temas de fondo oscuro
            List<string> listaOscuros = new List<string>(4);
            List<string> listaOscurosEntrenadores = new List<string>(6);

            //Agregamos controles para la barra de herramientas
            listaOscuros.Add("btnNuevoEntrenamiento");
            listaOscuros.Add("btnEditarEntrenamiento");
            listaOscuros.Add("btnEliminarEntrenamiento");
            listaOscuros.Add("btnEntrenadoresAsignados");

            listaOscurosEntrenadores.Add("btnNuevo");
            listaOscurosEntrenadores.Add("btnEditar");
            listaOscurosEntrenadores.Add("btnEliminarEntrenadoresAsignados");


            colorTemas.fncCargarTemaBase(temaColore, gridEntrenamientos , "toolbarEntrenamiento", listaOscuros);
            colorTemas.fncCargarTemaBasePopup(temaColore, popupEntrenadoresAsignados);
            colorTemas.fncCargarTemaBase(temaColore, gridEntrenadoresAsignados, "toolbarEntrenadores", listaOscurosEntrenadores);
        }

        #endregion
        #region EVENTOS
        /// <summary>
        /// Costs start at 0 and sessions at 1, so the editor opens with usable numbers; the three
        /// flags start enabled.
        /// </summary>
        protected void gridEntrenamientos_InitNewRow(object sender, ASPxDataInitNewRowEventArgs e)
        {
            e.NewValues["CostoGeneral"] = 0;
            e.NewValues["CostoAcademia"] = 0;
            e.NewValues["CostoGrupos"] = 0;
            e.NewValues["NumSesiones"] = 1;
            e.NewValues["CargoAutomativo"] = true;
            e.NewValues["PermiteCambioPrecio"] = true;
            e.NewValues["Activo"] = true;
        }

        /// <summary>
        /// The club comes from the session at insert time, so this grid saves offers only under the
        /// logged-in club.
        /// </summary>
        protected void gridEntrenamientos_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            e.NewValues["OidClub"] = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
        }

        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            // The hidden field key says OIDUsuario, but here it holds the selected offer's id.
            int _OIDEntrenamientos = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);
            int _OIDClub = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());

            using (MyClubEntities _myclub = new MyClubEntities())
            {
                // Matching on the club as well means an id from another club finds nothing and
                // nothing changes.
                ClubPersonalizados _entrenamientos = _myclub.ClubPersonalizados.Where(ss => ss.Oid == _OIDEntrenamientos && ss.OidClub == _OIDClub).FirstOrDefault();

                if (_entrenamientos != null)
                {
                    _entrenamientos.Activo = false;
                    _myclub.SaveChanges();
                }
            }

            //Rebindeamos el grid
            Response.Redirect(Request.RawUrl);
        }

        #region GRID ENTRENADORES ASIGNADOS

        /// <summary>
        /// Links a new assignment to the logged-in club and to the offer currently held in the
        /// hidden field.
        /// </summary>
        protected void gridEntrenadoresAsignados_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            
            e.NewValues["OIDClub"] = Convert.ToInt32(context.Session["OIDEmpresa"].ToString());
            e.NewValues["OIDPersonalizados"] = Convert.ToInt32(this.hiddenEntrenador["OIDUsuario"]);
        }

        #endregion

        #endregion

    }
}
