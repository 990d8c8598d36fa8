-- Schema of the mail-queue database (SQLite), made into App_Data/WatchDog.db when the site starts.

CREATE TABLE "OPEWatchEnvios" (
  "OIDEnvio" INTEGER PRIMARY KEY AUTOINCREMENT,
  "Fecha" DATETIME,
  "Tipo" TEXT,
  "Plataforma" TEXT,
  "Asunto" TEXT,
  "De" TEXT,
  "Para" TEXT,
  "CC" TEXT,
  "Prioridad" TEXT,
  "Mensaje" TEXT,
  "Html" BIT,
  "UsuarioQueGenera" TEXT
);
