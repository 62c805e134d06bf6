-- Tablas y vistas de la base de datos DJAI: la base donde viven los procedimientos
-- almacenados del programa, escritos como funciones PostgreSQL que ejecuta el
-- sustituto de SQL Server (stubs/SqlServer/). Se guarda lo que declara cada DJAI;
-- lo que cambia con el tiempo o con otras filas se calcula en las vistas del final.

CREATE TABLE estados_djai (
  generadorid integer PRIMARY KEY,
  estado_djai text NOT NULL UNIQUE,
  asignable   boolean NOT NULL DEFAULT true  -- false: solo lo fija el sistema aduanero
);

-- Carátula (cabecera) de cada DJAI
CREATE TABLE caratula_djai (
  despacho              text PRIMARY KEY,
  fecha_oficializacion  timestamp NOT NULL,
  fecha_vencimiento     timestamp NOT NULL,   -- vencimiento declarado
  fecha_prorroga        timestamp,            -- prórroga otorgada, si la hay
  id_estado             integer NOT NULL DEFAULT 1 REFERENCES estados_djai,
  cuit_impo_expo        text NOT NULL,
  nombre_impo_expo      text NOT NULL,
  cod_aduana            text,
  divisa_fob            text NOT NULL DEFAULT 'DOL',
  fob                   numeric(18,2) NOT NULL DEFAULT 0,
  identificador_propio  text,
  observaciones         text,
  fechadatosactualizado timestamp             -- última actualización desde Aduana
);

-- Ítems y subítems: una fila por línea con cantidad. nro_subitem = 0 es un ítem
-- sin subítems; un ítem con subítems tiene solo sus filas 1..n.
CREATE TABLE items_djai (
  despacho             text NOT NULL REFERENCES caratula_djai ON DELETE CASCADE,
  nro_item             integer NOT NULL CHECK (nro_item > 0),
  nro_subitem          integer NOT NULL DEFAULT 0 CHECK (nro_subitem >= 0),
  posicion_arancelaria text NOT NULL,
  sufijos_de_valor     text,
  cantidad             numeric(18,4) NOT NULL CHECK (cantidad >= 0),
  fob_unitario         numeric(18,4),
  monto_fob            numeric(18,2),
  pais_procedencia     text,
  pais_origen          text,
  descripcion          text,
  marca                text,
  modelo               text,
  descripcion_ncm      text,
  PRIMARY KEY (despacho, nro_item, nro_subitem)
);

-- Cancelaciones: cada documento (despacho de importación) que consume cantidad de una línea
CREATE TABLE cancelaciones_djai (
  generadorid integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  despacho    text NOT NULL,
  nro_item    integer NOT NULL,
  nro_subitem integer NOT NULL DEFAULT 0,
  documento   text NOT NULL,
  fecha       timestamp NOT NULL,
  cantidad    numeric(18,4) NOT NULL CHECK (cantidad > 0),
  FOREIGN KEY (despacho, nro_item, nro_subitem) REFERENCES items_djai ON DELETE CASCADE
);

CREATE TABLE movimientos_estados_despachos (
  generadorid   integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  creadopor     numeric,
  creadoel      timestamp,
  modificadopor numeric,
  modificadoel  timestamp,
  idn_despacho  text NOT NULL REFERENCES caratula_djai ON DELETE CASCADE,
  id_estado     integer NOT NULL REFERENCES estados_djai,
  fecha         timestamp NOT NULL,
  descripcion   text
);
CREATE INDEX ON movimientos_estados_despachos (idn_despacho, fecha);

-- Datos de arribo cargados por el usuario
CREATE TABLE caratula_djai_edicion (
  despacho                text PRIMARY KEY REFERENCES caratula_djai ON DELETE CASCADE,
  mediotransporteasignado text,
  fechaarrivoasignada     timestamp,
  notasasignadas          text
);

-- Catálogo de reportes: las columnas de la clase Reportes_DJAI; los filtros son 1/0
CREATE TABLE reportes_djai (
  generadorid          integer GENERATED ALWAYS AS IDENTITY PRIMARY KEY,
  creadopor            numeric,
  creadoel             timestamp,
  modificadopor        numeric,
  modificadoel         timestamp,
  reporte              text NOT NULL,
  estado               numeric DEFAULT 0,
  desde                numeric DEFAULT 0,
  hasta                numeric DEFAULT 0,
  cuit_importador      numeric DEFAULT 0,
  nombre_importador    numeric DEFAULT 0,
  dias_restantes       numeric DEFAULT 0,
  aduana               numeric DEFAULT 0,
  articulo             numeric DEFAULT 0,
  posicion_arancelaria numeric DEFAULT 0,
  pais_procedencia     numeric DEFAULT 0,
  stored_procedure     text NOT NULL
);

-- Líneas con lo cancelado y lo disponible
CREATE VIEW v_items_djai AS
SELECT i.*,
       coalesce(x.descargada, 0) AS descargada,
       i.cantidad - coalesce(x.descargada, 0) AS cantidad_disponible
FROM items_djai i
LEFT JOIN (SELECT despacho, nro_item, nro_subitem, sum(cantidad) AS descargada
           FROM cancelaciones_djai GROUP BY 1, 2, 3) x
  USING (despacho, nro_item, nro_subitem);

-- Carátulas con estado, días restantes, % disponible y fecha del último movimiento
CREATE VIEW v_caratula_djai AS
SELECT c.*,
       e.estado_djai AS estado,
       coalesce(c.fecha_prorroga, c.fecha_vencimiento)::date - current_date AS dias_restantes,
       (SELECT round(100 * sum(i.cantidad_disponible) / nullif(sum(i.cantidad), 0), 2)::text
          FROM v_items_djai i WHERE i.despacho = c.despacho) AS disponible,
       (SELECT max(m.fecha) FROM movimientos_estados_despachos m
         WHERE m.idn_despacho = c.despacho) AS fechamovestado
FROM caratula_djai c
JOIN estados_djai e ON e.generadorid = c.id_estado;
