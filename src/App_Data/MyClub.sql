-- Schema and seed of the club database (SQLite), made into App_Data/MyClub.db when the site starts.

CREATE TABLE "CatAvisos" (
  "idAvisos" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Estado" BIT,
  "OIDUsuarioCreacion" INTEGER,
  "OIDUsuarioDestino" INTEGER,
  "Titulo" TEXT,
  "Mensaje" TEXT,
  "FechaCreacion" DATETIME,
  "Link" TEXT,
  "GuidAviso" TEXT
);

CREATE TABLE "CatCodigosPostales" (
  "idCP" INTEGER PRIMARY KEY AUTOINCREMENT,
  "CP" INTEGER,
  "Asentamiento" TEXT,
  "TipoAsentamiento" TEXT,
  "ClaveEntidad" INTEGER,
  "ClaveMunicipio" INTEGER,
  "id_asenta_cpcons" INTEGER
);

CREATE TABLE "CatEntidadFederativa" (
  "IdEntidadFederativa" INTEGER PRIMARY KEY AUTOINCREMENT,
  "ClaveEntidad" TEXT,
  "Descripcion" TEXT,
  "Activo" BIT NOT NULL
);

CREATE TABLE "CatMunicipios" (
  "idMunicipio" INTEGER PRIMARY KEY AUTOINCREMENT,
  "ClaveEntidad" INTEGER,
  "ClaveMunicipio" INTEGER,
  "Municipio" TEXT
);

CREATE TABLE "OpeUsuarios" (
  "OIDUsuario" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDEmpresa" INTEGER,
  "OIDRol" INTEGER,
  "Nombre" TEXT,
  "ApePaterno" TEXT,
  "ApeMaterno" TEXT,
  "Correo" TEXT,
  "Telefono" TEXT,
  "Password" TEXT,
  "FechaAlta" DATETIME,
  "FechaRenovacon" DATETIME,
  "Activo" BIT
);

CREATE TABLE "OpeEmpresasAsignadas" (
  "OIDAsignacion" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDEmpresaNodriza" INTEGER NOT NULL,
  "OIDEmpresaAsignada" INTEGER NOT NULL,
  "FechaCreacion" DATETIME NOT NULL
);

CREATE TABLE "CatDisciplinas" (
  "OIDDiciplinas" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Nombre" TEXT,
  "Estatus" BIT
);

CREATE TABLE "ClubAtletas" (
  "OIDClubAtletas" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Nombres" TEXT,
  "Apellidos" TEXT,
  "OIDDisciplina" INTEGER,
  "FechaNacimiento" DATETIME,
  "FechaIngreso" DATETIME,
  "NivelDeIngreso" INTEGER,
  "NivelDeseado" INTEGER,
  "NivelUltimaEvaluacion" INTEGER,
  "NivelFechaUltimaEvaluacion" DATETIME,
  "OIDEmpresa" INTEGER
);

CREATE TABLE "CatDisciplinasNiveles" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidDisciplina" INTEGER,
  "Descripcion" TEXT,
  "Nivel" INTEGER,
  "Activo" BIT
);

CREATE TABLE "CatFrecuenciasPago" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Descripcion" TEXT,
  "FrecuenciaPago" TEXT,
  "DescripcionFrecuencia" TEXT
);

CREATE TABLE "CatTipoAtencionClinica" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Descripcion" TEXT,
  "Seguimiento" BIT,
  "Tratamiento" BIT,
  "Quirurgico" BIT,
  "Activo" BIT
);

CREATE TABLE "CatTipoEventoDeportivo" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Descripcion" TEXT,
  "EventoOficial" BIT,
  "EventoMunicipal" BIT,
  "EventoEstatal" BIT,
  "EventoRegional" BIT,
  "EventoNacional" BIT,
  "EventoInternacional" BIT
);

CREATE TABLE "ClubClubsCentrosEntrenamiento" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "Descripcion" TEXT,
  "DescripcionInstalaciones" TEXT,
  "Domicilio" TEXT,
  "Colonia" TEXT,
  "Ciudad" TEXT,
  "Estado" TEXT,
  "TelFijo" TEXT,
  "TelMovil" TEXT,
  "UbicacionGoogle" TEXT,
  "Activo" BIT
);

CREATE TABLE "ClubAlumnosHistorialMedico" (
  "OIOHistorialMedico" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidAlumno" INTEGER,
  "OidTipoAtencionClinica" INTEGER,
  "Fecha" DATETIME,
  "Descripcion" TEXT,
  "ResultadoDiagnostico" TEXT,
  "CentroMedico" TEXT,
  "MedicoQueAtendio" TEXT,
  "Estatus" TEXT
);

CREATE TABLE "CatTipoAlumno" (
  "OIDTipoAlumno" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Descripcion" TEXT
);

CREATE TABLE "ClubMembresias" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "Descripcion" TEXT,
  "Costo" DECIMAL(18,2),
  "FrecuenciaPago" INTEGER,
  "CargoAutomatico" BIT,
  "PermiteCambioPrecio" BIT,
  "CodigoExterno" INTEGER
);

CREATE TABLE "ClubPersonalizadosAlumnos" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "OidAlumno" INTEGER,
  "OidPersonalizado" INTEGER,
  "NumeroControlAsistencua" INTEGER,
  "FechaRegistro" DATETIME,
  "FechaAlta" DATETIME,
  "FechaUltimoCargo" DATETIME,
  "FechaUltimaAsistencia" DATETIME,
  "Activo" BIT,
  "MontoDescuentoAutorizado" DECIMAL(18,2),
  "UsuarioDescuento" INTEGER,
  "Suspendido" BIT,
  "FechaSuspension" DATETIME,
  "UsuarioSuspension" BIT,
  "MotivoSuspension" TEXT,
  "Baja" BIT,
  "FechaBaja" DATETIME,
  "UsuarioBaja" INTEGER,
  "MotivoBaja" TEXT,
  "OidEntrenador" INTEGER
);

CREATE TABLE "ClubPersonalizadosCargosAbonos" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "OidPersonalizadoAlumno" INTEGER NOT NULL,
  "TipoMovimiento" TEXT,
  "Fecha" DATETIME,
  "FechaRegistro" DATETIME,
  "Concepto" TEXT,
  "Importe" DECIMAL(18,2),
  "PagoVerificado" BIT
);

CREATE TABLE "CatTemas" (
  "OIDTema" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Guid" TEXT,
  "HexaPrincipalColor" TEXT,
  "HexaSecondColor" TEXT,
  "HexaDropdownBackground" TEXT,
  "HexaDropdownFont" TEXT,
  "HexaDropdownHoverBackground" TEXT,
  "HexaDropdownHoverFont" TEXT,
  "HexaDropdownFocusBackground" TEXT,
  "HexaDropdownFocusFont" TEXT,
  "HexaBannerSuperior" TEXT,
  "HexaBannerInferior" TEXT,
  "HexaBannerLabel" TEXT,
  "HexaBannerLabelHover" TEXT,
  "HexaBarrSupMensajes" TEXT,
  "HexaBarrSupModalLogOut" TEXT,
  "HexaBarrSupModalLabelLogOut" TEXT,
  "HexaButtonCancel" TEXT,
  "HexaButtonCancelHover" TEXT,
  "HexaButtonLogOut" TEXT,
  "HexaButtonLogOutHover" TEXT,
  "HexaLink" TEXT,
  "HexaLinkHover" TEXT,
  "HexaMenu1" TEXT,
  "HexaMenu2" TEXT,
  "HexaMenuLabel" TEXT,
  "HexaMenuIcons" TEXT,
  "HexaMenuHeading" TEXT,
  "HexaMenuDivider" TEXT,
  "HexaMenuToggle" TEXT,
  "HexaMenuToggleIcons" TEXT,
  "HexaMenuLabelHover" TEXT,
  "HexaMenuIconHover" TEXT,
  "HexaMenuLabelSelected" TEXT,
  "HexaMenuIconSelected" TEXT,
  "HexaSubMenu" TEXT,
  "HexaSubMenuLabel" TEXT,
  "HexaSubMenuLabelSelected" TEXT,
  "HexaSubMenuLabelHover" TEXT,
  "HexaSubMenuHover" TEXT,
  "Heading" TEXT,
  "HexaDatosFont" TEXT,
  "HexaCardFotoBorder" TEXT,
  "HexaCardHeaderBackground" TEXT,
  "HexaCardHeaderBorder" TEXT,
  "HexaCardHeaderFont" TEXT,
  "HexaButtonFollowBackground" TEXT,
  "HexaButtonFollowBorder" TEXT,
  "HexaButtonFollowFont" TEXT,
  "HexaNavPillsActiveBackground" TEXT,
  "HexaNavPillsHoverBackground" TEXT,
  "HexaNavPillsFont" TEXT,
  "HexaNavPillsHoverFont" TEXT,
  "HexaRegistroHeaderColor1" TEXT,
  "HexaRegistroHeaderColor2" TEXT,
  "HexaRegistroFont" TEXT,
  "HexaRegistroButtonBackground" TEXT,
  "HexaRegistroButtonFont" TEXT,
  "HexaFrecuenciaBannerBackgrount" TEXT,
  "HexaFrecuenciaBannerFont" TEXT,
  "HexaPopupBannerBackground" TEXT,
  "HexaPopupBannerFont" TEXT,
  "HexaPopupFormBackground" TEXT,
  "HexaPopupFormFont" TEXT,
  "HexaPopupButtonBackground" TEXT,
  "HexaPopupButtonFont" TEXT
);

CREATE TABLE "ClubClubs" (
  "OidClub" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Nombre" TEXT,
  "OidDisciplina" INTEGER,
  "FechaIngreso" DATETIME,
  "TipoMembresia" INTEGER,
  "VigenciaMembresia" DATETIME,
  "DescuentoCuotaPorcentaje" DECIMAL(18,2),
  "VigenciaDescuentoCuota" DATETIME,
  "DescuentoAlumnoPorcentaje" DECIMAL(18,2),
  "VigenciaDescuentoAlumno" DATETIME,
  "LogoTipo" BLOB,
  "Domicilio" TEXT,
  "OIDColonia" INTEGER,
  "OIDMunicipio" INTEGER,
  "OIDEntidadFederativa" INTEGER,
  "CP" INTEGER,
  "Responsable" TEXT,
  "TelFijo" TEXT,
  "TelMovil" TEXT,
  "CorreoElectronico" TEXT,
  "OIDTema" INTEGER,
  "EsMatriz" BIT,
  "Pagina" TEXT,
  "Baja" BIT,
  "FechaBaja" DATETIME,
  "MotivoBaja" TEXT,
  "Suspendido" BIT,
  "SuspendidoFecha" DATETIME,
  "SuspendidoMotivo" TEXT,
  "CodigoClub" TEXT,
  "Guid" TEXT
);

CREATE TABLE "OpeMembresias" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Descripcion" TEXT,
  "VigenciaDias" INTEGER,
  "DescuentoAlumnoPorcentaje" DECIMAL(18,2),
  "DescuentoCuotaPorcentaje" DECIMAL(18,2)
);

CREATE TABLE "ClubMembresiasCargosAbonos" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "OidMembresiaAlumno" INTEGER NOT NULL,
  "TipoMovimiento" TEXT,
  "Fecha" DATETIME,
  "FechaRegistro" DATETIME,
  "Concepto" TEXT,
  "Importe" DECIMAL(18,2),
  "Origen" TEXT,
  "Referencia" TEXT,
  "Imagen" BLOB,
  "PagoVerificado" BIT,
  "Usuario" TEXT,
  "OidConcepto" INTEGER
);

CREATE TABLE "ClubAlumnosHistorialDeportivo" (
  "OIOHistorialDeportivo" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidAlumno" INTEGER,
  "OidTipoEvento" INTEGER,
  "Descripcion" TEXT,
  "Entrenadores" TEXT,
  "Fecha" DATETIME,
  "Resultados" TEXT,
  "Comentarios" TEXT
);

CREATE TABLE "OpeUsuarioDatosGenerales" (
  "OIDUsuario" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Nombre" TEXT,
  "Correo" TEXT,
  "Telefono" TEXT
);

CREATE TABLE "ClubPersonalizados" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "Nombre" TEXT,
  "TipoPreparacion" TEXT,
  "NumSesiones" INTEGER,
  "Instrucciones" TEXT,
  "Objetivo" TEXT,
  "CostoGeneral" DECIMAL(18,2),
  "CostoAcademia" DECIMAL(18,2),
  "CostoGrupos" DECIMAL(18,2),
  "CargoAutomativo" BIT,
  "PermiteCambioPrecio" BIT,
  "Activo" BIT
);

CREATE TABLE "ClubEntrenadoresHorarios" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidEntrenador" INTEGER NOT NULL,
  "OidCentroEntrenamiento" INTEGER NOT NULL,
  "TipoEntrenamiento" TEXT,
  "Descripcion" TEXT,
  "Dia" INTEGER NOT NULL,
  "HoraInicio" TIME NOT NULL,
  "HoraFinal" TIME NOT NULL,
  "Activo" BIT NOT NULL
);

CREATE TABLE "OpeUsuariosRoles" (
  "idRol" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDEmpresa" INTEGER,
  "Descripcion" TEXT,
  "VerDashboardEstudiante" BIT,
  "VerDashboardCompleto" BIT,
  "VerEmpresas" BIT
);

CREATE TABLE "ClubComprobantePago" (
  "OIDComprobantePago" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDPagoAcademia" INTEGER NOT NULL,
  "OIDClub" INTEGER NOT NULL,
  "OIDUsuario" INTEGER NOT NULL,
  "TipoComprobante" TEXT,
  "FechaPago" DATETIME NOT NULL,
  "Archivo" TEXT
);

CREATE TABLE "OpeClubCargosAbonos" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "OidMembresiaClub" INTEGER NOT NULL,
  "TipoMovimiento" TEXT,
  "Fecha" DATETIME,
  "FechaRegistro" DATETIME,
  "Concepto" TEXT,
  "Importe" DECIMAL(18,2),
  "Origen" TEXT,
  "Referencia" TEXT,
  "Imagen" BLOB,
  "PDF" BLOB,
  "Archivo" TEXT,
  "PagoVerificado" BIT,
  "Usuario" TEXT
);

CREATE TABLE "ClubAlumnosCargosAbonosConcepto" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidCLub" INTEGER,
  "Descripcion" TEXT,
  "Tipo" TEXT,
  "Activo" BIT
);

CREATE TABLE "ClubAlumnosCargosAbonos" (
  "OIDCargoAbono" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER,
  "OIDAlumno" INTEGER,
  "Folio" INTEGER,
  "TipoMovimiento" TEXT,
  "TipoCargo" TEXT,
  "Fecha" DATETIME NOT NULL,
  "FechaRegistro" DATETIME,
  "Concepto" TEXT,
  "Importe" DECIMAL(18,2),
  "Origen" TEXT,
  "Referencia" TEXT,
  "PagoVerificado" BIT,
  "Usuario" TEXT,
  "Archivo" TEXT,
  "CodigoExterno" INTEGER
);

CREATE TABLE "ClubMembresiasAlumnos" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER,
  "OidAlumno" INTEGER,
  "OidMembresia" INTEGER,
  "NumeroControlAsistencia" INTEGER,
  "FechaRegistro" DATETIME,
  "FechaAlta" DATETIME,
  "FechaUltimoCargo" DATETIME,
  "FechaUltimaAsistencia" DATETIME,
  "Activo" BIT,
  "MontoDescuentoAutorizado" DECIMAL(18,2),
  "UsuarioDescuento" INTEGER,
  "Suspendido" BIT,
  "FechaSuspension" DATETIME,
  "UsuarioSuspension" INTEGER,
  "MotivoSuspension" TEXT,
  "Baja" BIT,
  "FechaBaja" DATETIME,
  "UsuarioBaja" INTEGER,
  "MotivoBaja" TEXT
);

CREATE TABLE "CATTipoGasto" (
  "OIDTipoGasto" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER NOT NULL,
  "Descripcion" TEXT
);

CREATE TABLE "ClubGastos" (
  "OIDGasto" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER,
  "OIDUsuario" INTEGER,
  "FechaGasto" DATETIME,
  "Folio" INTEGER,
  "Descripcion" TEXT,
  "OIDTipoGasto" INTEGER,
  "Importe" DECIMAL(18,2)
);

CREATE TABLE "ClubRegistroConsultas" (
  "OIDConsulta" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER,
  "OIDAlumno" INTEGER,
  "FechaDesde" DATETIME,
  "FechaHasta" DATETIME,
  "FechaCreacion" DATETIME,
  "Codigo" TEXT
);

CREATE TABLE "ClubAlumnos" (
  "OIDAlumnos" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidClub" INTEGER NOT NULL,
  "OidUsuario" INTEGER,
  "Guid" TEXT,
  "Nombre" TEXT,
  "Apellidos" TEXT,
  "NIP" TEXT,
  "OidDisciplina" INTEGER,
  "FechaNacimiento" DATETIME NOT NULL,
  "ImagenActaNacimiento" BLOB,
  "PDFActaNacimiento" BLOB,
  "CURP" TEXT,
  "PDFCURP" BLOB,
  "ImagenCURP" BLOB,
  "FechaIngreso" DATETIME,
  "FechaRegistro" DATETIME,
  "OidNivelDeIngreso" INTEGER,
  "OidNivelDeseado" INTEGER,
  "OidNivelUltimaEvaluacion" INTEGER,
  "FechaUltimaEvaluacion" DATETIME,
  "CorreoElectronico" TEXT,
  "TelFijo" TEXT,
  "TelMovil" TEXT,
  "InstitucionEdicativa" TEXT,
  "InstitucionTelefono" TEXT,
  "InstitucionEntrenador" TEXT,
  "TutorNombre" TEXT,
  "TutorTelFijo" TEXT,
  "TutorTelMovil" TEXT,
  "TutorCorreoElectronico" TEXT,
  "ComentariosTutor" TEXT,
  "AnotacionesDisciplinaClub" TEXT,
  "AnotacionesGeneralesClub" TEXT,
  "OIDTipoAlumno" INTEGER,
  "Activo" BIT,
  "Suspendido" BIT,
  "FechaSuspendido" DATETIME,
  "MotivoSuspendido" TEXT,
  "INETutor" BLOB,
  "INETutorPDF" BLOB,
  "TipoServicioMedico" TEXT,
  "PolizaServicioMedico" TEXT,
  "TipoDisciplina" INTEGER,
  "TipoPersonalizado" INTEGER,
  "FotoAlumno" BLOB,
  "PDFAlumno" BLOB,
  "IdentificacionAlumno" BLOB,
  "PDFIdentificacionAlumno" BLOB,
  "CodigoExterno" INTEGER,
  "FechaUltEstadoCuenta" DATETIME,
  "Sexo" INTEGER
);

CREATE TABLE "ClubEntrenadoresDatosPersonales" (
  "OIDEDatosPersonales" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER NOT NULL,
  "OIDEntrenador" INTEGER NOT NULL,
  "FormacionAcademica" TEXT,
  "Experiencia" TEXT,
  "PrincipalesLogros" TEXT,
  "Valores" TEXT
);

CREATE TABLE "ClubEntrenadores" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidCLub" INTEGER NOT NULL,
  "Nombre" TEXT,
  "TelMovil" TEXT,
  "CorreoElectronico" TEXT,
  "NumeroControlAsistencia" INTEGER,
  "NIP" INTEGER,
  "FechaIngreso" DATETIME,
  "FechaRegistro" DATETIME,
  "Activo" BIT,
  "InstructorDeAcademia" BIT,
  "InstructorDePersonalizado" BIT,
  "Fotografia" BLOB,
  "Reseña" TEXT,
  "Password" TEXT
);

CREATE TABLE "ClubEventoDeportivo" (
  "OIDEventoDeportivo" INTEGER PRIMARY KEY AUTOINCREMENT,
  "NombreEvento" TEXT,
  "FechaEvento" DATETIME,
  "Imagen" BLOB
);

CREATE TABLE "ClubMembresiasConceptoCargoAbono" (
  "Oid" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OidCLub" INTEGER,
  "Descripcion" TEXT,
  "Tipo" TEXT,
  "Activo" BIT
);

CREATE TABLE "ClubPersonalizadosEntrenadores" (
  "OIDPersonalizadosEntrenadores" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER NOT NULL,
  "OIDPersonalizados" INTEGER NOT NULL,
  "OIDEntrenador" INTEGER NOT NULL
);

CREATE TABLE "ClubPersonalizadosAsistencias" (
  "OIDAsistencia" INTEGER PRIMARY KEY AUTOINCREMENT,
  "DiaAsistencia" DATETIME NOT NULL,
  "Asistio" BIT NOT NULL,
  "OIDAlumno" INTEGER NOT NULL,
  "OIDClub" INTEGER NOT NULL,
  "OIDPersonalizado" INTEGER NOT NULL,
  "OIDEntrenadorUsuario" INTEGER NOT NULL
);

CREATE TABLE "vAlumnosAsistencia" (
  "OIDAsistencia" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDAlumno" INTEGER,
  "Nombre" TEXT,
  "DiaAsistencia" DATETIME,
  "Asistio" BIT
);

CREATE TABLE "ClubPersonalizadosAlumnosHorarios" (
  "OIDPersonalizadoHorario" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDClub" INTEGER NOT NULL,
  "OIDPersonalizado" INTEGER NOT NULL,
  "OIDEntrenador" INTEGER NOT NULL,
  "OIDHorarioEntrenador" INTEGER NOT NULL,
  "OIDAlumno" INTEGER NOT NULL,
  "Fecha" DATETIME NOT NULL
);

-- Parents and tutors of a student (only the students page's grid reads and writes it).
CREATE TABLE "ClubAlumnosTutores" (
  "OIDTutor" INTEGER PRIMARY KEY AUTOINCREMENT,
  "OIDEmpresa" INTEGER,
  "OIDAlumno" INTEGER,
  "Nombre" TEXT,
  "Parentesco" TEXT,
  "TelMovil" TEXT,
  "CorreoElectronico" TEXT
);

-- Seed: only what the jobs need to run at all.
-- Theme 1: the theme every club starts with and the fall-back of every page.
INSERT INTO CatTemas (OIDTema, Guid, HexaPrincipalColor, HexaSecondColor, HexaDropdownBackground, HexaDropdownFont, HexaDropdownHoverBackground, HexaDropdownHoverFont, HexaDropdownFocusBackground, HexaDropdownFocusFont, HexaBannerSuperior, HexaBannerInferior, HexaBannerLabel, HexaBannerLabelHover, HexaBarrSupMensajes, HexaBarrSupModalLogOut, HexaBarrSupModalLabelLogOut, HexaButtonCancel, HexaButtonCancelHover, HexaButtonLogOut, HexaButtonLogOutHover, HexaLink, HexaLinkHover, HexaMenu1, HexaMenu2, HexaMenuLabel, HexaMenuIcons, HexaMenuHeading, HexaMenuDivider, HexaMenuToggle, HexaMenuToggleIcons, HexaMenuLabelHover, HexaMenuIconHover, HexaMenuLabelSelected, HexaMenuIconSelected, HexaSubMenu, HexaSubMenuLabel, HexaSubMenuLabelSelected, HexaSubMenuLabelHover, HexaSubMenuHover, Heading, HexaDatosFont, HexaCardFotoBorder, HexaCardHeaderBackground, HexaCardHeaderBorder, HexaCardHeaderFont, HexaButtonFollowBackground, HexaButtonFollowBorder, HexaButtonFollowFont, HexaNavPillsActiveBackground, HexaNavPillsHoverBackground, HexaNavPillsFont, HexaNavPillsHoverFont, HexaRegistroHeaderColor1, HexaRegistroHeaderColor2, HexaRegistroFont, HexaRegistroButtonBackground, HexaRegistroButtonFont, HexaFrecuenciaBannerBackgrount, HexaFrecuenciaBannerFont, HexaPopupBannerBackground, HexaPopupBannerFont, HexaPopupFormBackground, HexaPopupFormFont, HexaPopupButtonBackground, HexaPopupButtonFont)
VALUES (1, 'tema-base', '0090BF', '17A2B8', 'FFFFFF', '333333', '17A2B8', '333333', '0090BF', '333333', 'FFFFFF', '0090BF', 'FFFFFF', '17A2B8', '0090BF', 'E74A3B', '333333', 'E74A3B', '17A2B8', 'E74A3B', '17A2B8', '0090BF', '17A2B8', '0090BF', '0090BF', 'FFFFFF', 'FFFFFF', '0090BF', '0090BF', '0090BF', 'FFFFFF', '17A2B8', '17A2B8', 'FFFFFF', '0090BF', '0090BF', 'FFFFFF', 'FFFFFF', '17A2B8', '17A2B8', '0090BF', '333333', '0090BF', '0090BF', '0090BF', 'FFFFFF', '0090BF', '0090BF', 'FFFFFF', '0090BF', '17A2B8', 'FFFFFF', '333333', '0090BF', '17A2B8', 'FFFFFF', '0090BF', 'FFFFFF', '0090BF', 'FFFFFF', '0090BF', 'FFFFFF', 'FFFFFF', '333333', '0090BF', 'FFFFFF');

-- Club 1: the mother company that a club registered without a company code belongs to.
INSERT INTO ClubClubs (OidClub, Nombre, OIDTema, EsMatriz, Baja, Suspendido, CodigoClub, Guid) VALUES
(1, 'Plataforma de clubes', 1, 1, 0, 0, 'MATRIZ', 'matriz');

-- Plans offered to clubs at registration.
INSERT INTO OpeMembresias (Oid, Descripcion, VigenciaDias, DescuentoAlumnoPorcentaje, DescuentoCuotaPorcentaje) VALUES
(1, 'Prueba 30 días', 30, 0, 0),
(2, 'Mensual', 30, 0, 0),
(3, 'Anual', 365, 10, 10);

-- How often a plan charges; FrecuenciaPago is the date step between two automatic charges.
INSERT INTO CatFrecuenciasPago (Oid, Descripcion, FrecuenciaPago, DescripcionFrecuencia) VALUES
(1, 'Semanal', '+7 days', 'Cada semana'),
(2, 'Quincenal', '+15 days', 'Cada quince días'),
(3, 'Mensual', '+1 month', 'Cada mes'),
(4, 'Anual', '+1 year', 'Cada año');

INSERT INTO CatTipoAlumno (OIDTipoAlumno, Descripcion) VALUES (1, 'Alumno'), (2, 'Socio');

INSERT INTO CatDisciplinas (OIDDiciplinas, Nombre, Estatus) VALUES
(1, 'Fútbol', 1), (2, 'Básquetbol', 1), (3, 'Natación', 1), (4, 'Tenis', 1), (5, 'Gimnasia', 1);

INSERT INTO CatDisciplinasNiveles (Oid, OidDisciplina, Descripcion, Nivel, Activo) VALUES
(1, 1, 'Principiante', 1, 1), (2, 1, 'Intermedio', 2, 1), (3, 1, 'Avanzado', 3, 1),
(4, 3, 'Principiante', 1, 1), (5, 3, 'Avanzado', 2, 1);

INSERT INTO CatTipoEventoDeportivo (Oid, Descripcion, EventoOficial, EventoMunicipal, EventoEstatal, EventoRegional, EventoNacional, EventoInternacional) VALUES
(1, 'Torneo municipal', 1, 1, 0, 0, 0, 0), (2, 'Torneo estatal', 1, 0, 1, 0, 0, 0), (3, 'Campeonato nacional', 1, 0, 0, 0, 1, 0), (4, 'Amistoso', 0, 0, 0, 0, 0, 0);

INSERT INTO CatTipoAtencionClinica (Oid, Descripcion, Seguimiento, Tratamiento, Quirurgico, Activo) VALUES
(1, 'Revisión general', 0, 0, 0, 1), (2, 'Lesión', 1, 1, 0, 1), (3, 'Cirugía', 1, 1, 1, 1);

-- States and some of their municipalities.
INSERT INTO CatEntidadFederativa (IdEntidadFederativa, ClaveEntidad, Descripcion, Activo) VALUES
(1, '09', 'Ciudad de México', 1), (2, '14', 'Jalisco', 1), (3, '19', 'Nuevo León', 1);

INSERT INTO CatMunicipios (idMunicipio, ClaveEntidad, ClaveMunicipio, Municipio) VALUES
(1, 9, 2, 'Azcapotzalco'), (2, 9, 3, 'Coyoacán'), (3, 9, 14, 'Benito Juárez'), (4, 9, 15, 'Cuauhtémoc'),
(5, 14, 39, 'Guadalajara'), (6, 14, 120, 'Zapopan'), (7, 14, 98, 'San Pedro Tlaquepaque'),
(8, 19, 39, 'Monterrey'), (9, 19, 46, 'San Nicolás de los Garza'), (10, 19, 19, 'San Pedro Garza García');
