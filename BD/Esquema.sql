-- Schema of the calendar module on PostgreSQL (load as the role that owns the database).
CREATE TABLE "PAC_Calendario" (
    "ID" serial PRIMARY KEY,
    "Nombre" text,
    "Descripcion" text,
    "ContieneMarcasHorarias" boolean NOT NULL DEFAULT false
);

CREATE TABLE "PAC_TipoDia" (
    "ID" serial PRIMARY KEY,
    "Nombre" text,
    "Descripcion" text,
    "FechaInicio" timestamp,
    "FechaFin" timestamp,
    "Lunes" boolean NOT NULL,
    "Martes" boolean NOT NULL,
    "Miercoles" boolean NOT NULL,
    "Jueves" boolean NOT NULL,
    "Viernes" boolean NOT NULL,
    "Sabado" boolean NOT NULL,
    "Domingo" boolean NOT NULL,
    "IncluirAñO" boolean NOT NULL
);

CREATE TABLE "PAC_ReglaCalendario" (
    "ID" serial PRIMARY KEY,
    "IDCalendario" int NOT NULL REFERENCES "PAC_Calendario",
    "Orden" int NOT NULL,
    "IDTipoDia" int REFERENCES "PAC_TipoDia",
    "Observaciones" text
);

CREATE TABLE "PAC_HorarioReglaCalendario" (
    "ID" serial PRIMARY KEY,
    "IDReglaCalendario" int NOT NULL REFERENCES "PAC_ReglaCalendario",
    "MinutoInicio" int,
    "MinutoFin" int
);

CREATE TABLE "PAC_DiaEspecial" (
    "ID" serial PRIMARY KEY,
    "IDTipoDia" int NOT NULL REFERENCES "PAC_TipoDia",
    "Descripcion" text,
    "Dia" int NOT NULL,
    "Mes" int NOT NULL,
    "AñO" int,
    "Incluir" boolean NOT NULL
);

CREATE TABLE "PAC_TipoDiaInclusion" (
    "ID" serial PRIMARY KEY,
    "IDTipoDia" int NOT NULL REFERENCES "PAC_TipoDia",
    "IDTipoDiaInclusion" int NOT NULL REFERENCES "PAC_TipoDia",
    "Incluir" boolean NOT NULL
);

-- Whether day type "tipo" covers date "f"; "camino" holds the types already being evaluated, so a
-- type reached again through an inclusion cycle counts as not covering.
CREATE FUNCTION "PAC_TipoDiaCubre"(tipo int, f date, camino int[]) RETURNS boolean AS $$
DECLARE
    t "PAC_TipoDia";
    md text := to_char(f, 'MMDD');
    ini text;
    fin text;
    incluir boolean;
BEGIN
    SELECT * INTO t FROM "PAC_TipoDia" WHERE "ID" = tipo;
    IF NOT FOUND OR tipo = ANY(camino) THEN
        RETURN false;
    END IF;
    camino := camino || tipo;
    IF t."IncluirAñO" THEN
        IF f < t."FechaInicio"::date OR f > t."FechaFin"::date THEN
            RETURN false;
        END IF;
    ELSE
        -- By day and month only, recurring each year; a start after the end wraps over New Year.
        ini := to_char(t."FechaInicio", 'MMDD');
        fin := to_char(t."FechaFin", 'MMDD');
        IF ini <= fin AND (md < ini OR md > fin) OR ini > fin AND md < ini AND md > fin
            OR fin IS NULL AND md < ini OR ini IS NULL AND md > fin THEN
            RETURN false;
        END IF;
    END IF;
    -- A special day for that very year wins over one for every year.
    SELECT "Incluir" INTO incluir FROM "PAC_DiaEspecial"
        WHERE "IDTipoDia" = tipo AND "Dia" = extract(day FROM f) AND "Mes" = extract(month FROM f)
            AND ("AñO" IS NULL OR "AñO" = extract(year FROM f))
        ORDER BY "AñO" IS NULL LIMIT 1;
    IF FOUND THEN
        RETURN incluir;
    END IF;
    IF EXISTS (SELECT 1 FROM "PAC_TipoDiaInclusion" i WHERE i."IDTipoDia" = tipo AND NOT i."Incluir"
            AND "PAC_TipoDiaCubre"(i."IDTipoDiaInclusion", f, camino)) THEN
        RETURN false;
    END IF;
    RETURN (ARRAY[t."Lunes", t."Martes", t."Miercoles", t."Jueves", t."Viernes", t."Sabado", t."Domingo"])[extract(isodow FROM f)]
        OR EXISTS (SELECT 1 FROM "PAC_TipoDiaInclusion" i WHERE i."IDTipoDia" = tipo AND i."Incluir"
            AND "PAC_TipoDiaCubre"(i."IDTipoDiaInclusion", f, camino));
END
$$ LANGUAGE plpgsql STABLE;

-- The dates of ["desde", "hasta"] that day type "IDTipoDia" covers.
CREATE FUNCTION "PAC_DiasEnTipoDia"("IDTipoDia" int, "desde" timestamp, "hasta" timestamp)
RETURNS TABLE("Fecha" timestamp) AS $$
    SELECT d FROM generate_series("desde"::date::timestamp, "hasta"::date::timestamp, interval '1 day') d
    WHERE "PAC_TipoDiaCubre"("IDTipoDia", d::date, '{}')
$$ LANGUAGE sql STABLE;
