/*
 * Entity Framework 6 database-first context for the club database: a DbSet per mapped entity for
 * LINQ queries and change tracking, plus one wrapper method per imported stored procedure. The
 * MyClubEntities connection string supplies both the database and the model metadata, and
 * OnModelCreating refuses Code First. Each wrapper turns every nullable argument into an
 * ObjectParameter and calls ObjectContext.ExecuteFunction through the IObjectContextAdapter view
 * of this same context, so procedure calls share its connection. Generic wrappers return rows as
 * generated result types; the rest return an int.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace Sistema_web.Modelo
{
    /// <summary>
    /// Deriving from DbContext gives SaveChanges, which writes every tracked change made through
    /// these sets in one call; the procedure wrappers run at once and do not wait for SaveChanges.
    /// </summary>
    public class MyClubEntities : DbContext
    {
        /// <summary>
        /// The name= form makes EF require a connection string with that key in the application
        /// config and fail if it is missing, instead of treating the text as a database name.
        /// </summary>
        public MyClubEntities()
            : base("name=MyClubEntities")
        {
        }
    
        /// <summary>
        /// EF calls this only when the connection string lacks model metadata; the exception stops
        /// EF from inferring a Code First model from the classes, which could differ from the
        /// mapped schema.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each set name matches an entity type in the model metadata, and EF assigns these
        /// properties when the context is built. A query on a set runs only when it is enumerated,
        /// and entities added or changed through a set reach the database on SaveChanges.
        /// </summary>
        public DbSet<CatAvisos> CatAvisos { get; set; }
        public DbSet<CatCodigosPostales> CatCodigosPostales { get; set; }
        public DbSet<CatEntidadFederativa> CatEntidadFederativa { get; set; }
        public DbSet<CatMunicipios> CatMunicipios { get; set; }
        public DbSet<OpeUsuarios> OpeUsuarios { get; set; }
        public DbSet<OpeEmpresasAsignadas> OpeEmpresasAsignadas { get; set; }
        public DbSet<CatDisciplinas> CatDisciplinas { get; set; }
        public DbSet<ClubAtletas> ClubAtletas { get; set; }
        public DbSet<CatDisciplinasNiveles> CatDisciplinasNiveles { get; set; }
        public DbSet<CatFrecuenciasPago> CatFrecuenciasPago { get; set; }
        public DbSet<CatTipoAtencionClinica> CatTipoAtencionClinica { get; set; }
        public DbSet<CatTipoEventoDeportivo> CatTipoEventoDeportivo { get; set; }
        public DbSet<ClubClubsCentrosEntrenamiento> ClubClubsCentrosEntrenamiento { get; set; }
        public DbSet<ClubAlumnosHistorialMedico> ClubAlumnosHistorialMedico { get; set; }
        public DbSet<CatTipoAlumno> CatTipoAlumno { get; set; }
        public DbSet<ClubMembresias> ClubMembresias { get; set; }
        public DbSet<ClubPersonalizadosAlumnos> ClubPersonalizadosAlumnos { get; set; }
        public DbSet<ClubPersonalizadosCargosAbonos> ClubPersonalizadosCargosAbonos { get; set; }
        public DbSet<CatTemas> CatTemas { get; set; }
        public DbSet<ClubClubs> ClubClubs { get; set; }
        public DbSet<OpeMembresias> OpeMembresias { get; set; }
        public DbSet<ClubMembresiasCargosAbonos> ClubMembresiasCargosAbonos { get; set; }
        public DbSet<ClubAlumnosHistorialDeportivo> ClubAlumnosHistorialDeportivo { get; set; }
        public DbSet<OpeUsuarioDatosGenerales> OpeUsuarioDatosGenerales { get; set; }
        public DbSet<ClubPersonalizados> ClubPersonalizados { get; set; }
        public DbSet<ClubEntrenadoresHorarios> ClubEntrenadoresHorarios { get; set; }
        public DbSet<OpeUsuariosRoles> OpeUsuariosRoles { get; set; }
        public DbSet<ClubComprobantePago> ClubComprobantePago { get; set; }
        public DbSet<OpeClubCargosAbonos> OpeClubCargosAbonos { get; set; }
        public DbSet<ClubAlumnosCargosAbonosConcepto> ClubAlumnosCargosAbonosConcepto { get; set; }
        public DbSet<ClubAlumnosCargosAbonos> ClubAlumnosCargosAbonos { get; set; }
        public DbSet<ClubMembresiasAlumnos> ClubMembresiasAlumnos { get; set; }
        public DbSet<CATTipoGasto> CATTipoGasto { get; set; }
        public DbSet<ClubGastos> ClubGastos { get; set; }
        public DbSet<ClubRegistroConsultas> ClubRegistroConsultas { get; set; }
        public DbSet<ClubAlumnos> ClubAlumnos { get; set; }
        public DbSet<ClubEntrenadoresDatosPersonales> ClubEntrenadoresDatosPersonales { get; set; }
        public DbSet<ClubEntrenadores> ClubEntrenadores { get; set; }
        public DbSet<ClubEventoDeportivo> ClubEventoDeportivo { get; set; }
        public DbSet<ClubMembresiasConceptoCargoAbono> ClubMembresiasConceptoCargoAbono { get; set; }
        public DbSet<ClubPersonalizadosEntrenadores> ClubPersonalizadosEntrenadores { get; set; }
        public DbSet<ClubPersonalizadosAsistencias> ClubPersonalizadosAsistencias { get; set; }
        public DbSet<vAlumnosAsistencia> vAlumnosAsistencia { get; set; }
        public DbSet<ClubPersonalizadosAlumnosHorarios> ClubPersonalizadosAlumnosHorarios { get; set; }
    
        /// <summary>
        /// Sets the pattern every wrapper repeats: a present value becomes an ObjectParameter
        /// carrying it, while null becomes one built from the CLR type alone, which EF sends as a
        /// typed database NULL. The string name must match the function import parameter in the
        /// model. Example: spListadoMunicipiosCP(14) sends ClaveEntidad = 14, and
        /// spListadoMunicipiosCP(null) sends ClaveEntidad as an int NULL.
        /// </summary>
        public virtual ObjectResult<spListadoMunicipiosCP_Result> spListadoMunicipiosCP(Nullable<int> claveEntidad)
        {
            var claveEntidadParameter = claveEntidad.HasValue ?
                new ObjectParameter("ClaveEntidad", claveEntidad) :
                new ObjectParameter("ClaveEntidad", typeof(int));
    
            // The cast reaches the ObjectContext underneath this DbContext, where function imports
            // are run. The returned ObjectResult can be enumerated only once, so a caller needing
            // the rows twice should copy them first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spListadoMunicipiosCP_Result>("spListadoMunicipiosCP", claveEntidadParameter);
        }
    
        /// <summary>
        /// Returns no rows; the int comes from the non-generic ExecuteFunction, which reports the
        /// rows-affected count given by the database.
        /// </summary>
        public virtual int spCrearPermisosGenUsuariosRoles(Nullable<int> oIDEmpresa)
        {
            var oIDEmpresaParameter = oIDEmpresa.HasValue ?
                new ObjectParameter("OIDEmpresa", oIDEmpresa) :
                new ObjectParameter("OIDEmpresa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spCrearPermisosGenUsuariosRoles", oIDEmpresaParameter);
        }
    
        /// <summary>
        /// Each argument is handled alone: passing 21 and null sends OidMembresiaAlumno = 21 and
        /// oidClubDeportivo as an int NULL. Parameter names go out exactly as written here,
        /// including the lower-case start of oidClubDeportivo.
        /// </summary>
        public virtual ObjectResult<spMembreciasCargosAbonosAlumnos_Result> spMembreciasCargosAbonosAlumnos(Nullable<int> oidMembresiaAlumno, Nullable<int> oidClubDeportivo)
        {
            var oidMembresiaAlumnoParameter = oidMembresiaAlumno.HasValue ?
                new ObjectParameter("OidMembresiaAlumno", oidMembresiaAlumno) :
                new ObjectParameter("OidMembresiaAlumno", typeof(int));
    
            var oidClubDeportivoParameter = oidClubDeportivo.HasValue ?
                new ObjectParameter("oidClubDeportivo", oidClubDeportivo) :
                new ObjectParameter("oidClubDeportivo", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spMembreciasCargosAbonosAlumnos_Result>("spMembreciasCargosAbonosAlumnos", oidMembresiaAlumnoParameter, oidClubDeportivoParameter);
        }
    
        /// <summary>
        /// The three dashboard wrappers take the same club id and year and differ only in procedure
        /// name and result type. spDashboardAlumnosAnio(3, null) sends OIDClub = 3 and Anio as an
        /// int NULL; what a NULL year means is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<spDashboardAlumnosAnio_Result> spDashboardAlumnosAnio(Nullable<int> oIDClub, Nullable<int> anio)
        {
            var oIDClubParameter = oIDClub.HasValue ?
                new ObjectParameter("OIDClub", oIDClub) :
                new ObjectParameter("OIDClub", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("Anio", anio) :
                new ObjectParameter("Anio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spDashboardAlumnosAnio_Result>("spDashboardAlumnosAnio", oIDClubParameter, anioParameter);
        }
    
        public virtual ObjectResult<spDashboardCargosClubAnual_Result> spDashboardCargosClubAnual(Nullable<int> oIDClub, Nullable<int> anio)
        {
            var oIDClubParameter = oIDClub.HasValue ?
                new ObjectParameter("OIDClub", oIDClub) :
                new ObjectParameter("OIDClub", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("Anio", anio) :
                new ObjectParameter("Anio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spDashboardCargosClubAnual_Result>("spDashboardCargosClubAnual", oIDClubParameter, anioParameter);
        }
    
        public virtual ObjectResult<spDashboardIngresosClubAnual_Result> spDashboardIngresosClubAnual(Nullable<int> oIDClub, Nullable<int> anio)
        {
            var oIDClubParameter = oIDClub.HasValue ?
                new ObjectParameter("OIDClub", oIDClub) :
                new ObjectParameter("OIDClub", typeof(int));
    
            var anioParameter = anio.HasValue ?
                new ObjectParameter("Anio", anio) :
                new ObjectParameter("Anio", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spDashboardIngresosClubAnual_Result>("spDashboardIngresosClubAnual", oIDClubParameter, anioParameter);
        }
    
        /// <summary>
        /// Club id and personalized offer id may each be null independently, each becoming its own
        /// typed NULL.
        /// </summary>
        public virtual ObjectResult<spEntrenadoresPersonalizados_Result> spEntrenadoresPersonalizados(Nullable<int> oIDClub, Nullable<int> oIDPersonalizado)
        {
            var oIDClubParameter = oIDClub.HasValue ?
                new ObjectParameter("OIDClub", oIDClub) :
                new ObjectParameter("OIDClub", typeof(int));
    
            var oIDPersonalizadoParameter = oIDPersonalizado.HasValue ?
                new ObjectParameter("OIDPersonalizado", oIDPersonalizado) :
                new ObjectParameter("OIDPersonalizado", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spEntrenadoresPersonalizados_Result>("spEntrenadoresPersonalizados", oIDClubParameter, oIDPersonalizadoParameter);
        }
    
        public virtual ObjectResult<spLitadoAsistencia_Result> spLitadoAsistencia(Nullable<int> oIDPersonalizado, Nullable<int> oIDEntrenador, Nullable<System.DateTime> fecha)
        {
            var oIDPersonalizadoParameter = oIDPersonalizado.HasValue ?
                new ObjectParameter("OIDPersonalizado", oIDPersonalizado) :
                new ObjectParameter("OIDPersonalizado", typeof(int));
    
            var oIDEntrenadorParameter = oIDEntrenador.HasValue ?
                new ObjectParameter("OIDEntrenador", oIDEntrenador) :
                new ObjectParameter("OIDEntrenador", typeof(int));
    
            // Fecha is the only non-int parameter here, so its null case is typed DateTime; a
            // present value is sent as the full DateTime, time of day included.
            var fechaParameter = fecha.HasValue ?
                new ObjectParameter("Fecha", fecha) :
                new ObjectParameter("Fecha", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spLitadoAsistencia_Result>("spLitadoAsistencia", oIDPersonalizadoParameter, oIDEntrenadorParameter, fechaParameter);
        }
    
        /// <summary>
        /// Seven nullable filters, each mapped to its own named parameter.
        /// spAsistenciasListado(null, 4, null, 7, null, null, null) sends OIDClub = 4 and
        /// OIDPersonalizado = 7, with int NULLs for OIDAlumno, OIDEntrenadorUsuario, Ano, Mes and
        /// Dia; how those NULLs narrow the listing is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<spAsistenciasListado_Result> spAsistenciasListado(Nullable<int> oIDAlumno, Nullable<int> oIDClub, Nullable<int> oIDEntrenadorUsuario, Nullable<int> oIDPersonalizado, Nullable<int> ano, Nullable<int> mes, Nullable<int> dia)
        {
            var oIDAlumnoParameter = oIDAlumno.HasValue ?
                new ObjectParameter("OIDAlumno", oIDAlumno) :
                new ObjectParameter("OIDAlumno", typeof(int));
    
            var oIDClubParameter = oIDClub.HasValue ?
                new ObjectParameter("OIDClub", oIDClub) :
                new ObjectParameter("OIDClub", typeof(int));
    
            var oIDEntrenadorUsuarioParameter = oIDEntrenadorUsuario.HasValue ?
                new ObjectParameter("OIDEntrenadorUsuario", oIDEntrenadorUsuario) :
                new ObjectParameter("OIDEntrenadorUsuario", typeof(int));
    
            var oIDPersonalizadoParameter = oIDPersonalizado.HasValue ?
                new ObjectParameter("OIDPersonalizado", oIDPersonalizado) :
                new ObjectParameter("OIDPersonalizado", typeof(int));
    
            // Ano, Mes and Dia are separate ints, not one DateTime, so no range check happens
            // here: Mes = 13 reaches the procedure unchanged.
            var anoParameter = ano.HasValue ?
                new ObjectParameter("Ano", ano) :
                new ObjectParameter("Ano", typeof(int));
    
            var mesParameter = mes.HasValue ?
                new ObjectParameter("Mes", mes) :
                new ObjectParameter("Mes", typeof(int));
    
            var diaParameter = dia.HasValue ?
                new ObjectParameter("Dia", dia) :
                new ObjectParameter("Dia", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spAsistenciasListado_Result>("spAsistenciasListado", oIDAlumnoParameter, oIDClubParameter, oIDEntrenadorUsuarioParameter, oIDPersonalizadoParameter, anoParameter, mesParameter, diaParameter);
        }
    
        /// <summary>
        /// Like spCrearPermisosGenUsuariosRoles this returns an int rather than rows; the procedure
        /// runs at once, outside SaveChanges, so entity changes still pending in this context are
        /// not in the database when it runs.
        /// </summary>
        public virtual int Sp_ClubCargosAutomaticosPorAcademia(Nullable<int> club)
        {
            var clubParameter = club.HasValue ?
                new ObjectParameter("Club", club) :
                new ObjectParameter("Club", typeof(int));
    
            // A database error raised by the procedure surfaces here as an exception from
            // ExecuteFunction.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sp_ClubCargosAutomaticosPorAcademia", clubParameter);
        }
    }
}
