-- Procedimientos almacenados del programa Consulta DJAI, escritos como funciones
-- PostgreSQL que ejecuta el sustituto de SQL Server (stubs/SqlServer/).
-- Nombre = el del procedimiento; parámetros = los del C# sin '@', todos con DEFAULT
-- porque el sustituto omite los que llegan nulos. Un filtro NULL o '' no filtra.
-- Las que modifican filas devuelven una fila con rowcount (filas afectadas).
-- En PL/pgSQL, "#variable_conflict use_variable": un nombre sin calificar es el
-- parámetro; las columnas van siempre calificadas con su alias.

-- Búsqueda de DJAIs; ID_ESTADO_DJAI = 0 equivale a cualquier estado
CREATE FUNCTION sp_Caratula_DJAI_Buscar(
  id_estado_djai numeric DEFAULT NULL, fecha_desde timestamp DEFAULT NULL,
  fecha_hasta timestamp DEFAULT NULL, dias_restantes numeric DEFAULT NULL,
  cuit_impo_expo text DEFAULT NULL, nombre_impo_expo text DEFAULT NULL,
  articulo text DEFAULT NULL, cod_aduana text DEFAULT NULL, despacho text DEFAULT NULL,
  posicion_arancelaria text DEFAULT NULL, pais_procedencia text DEFAULT NULL)
RETURNS TABLE("DESPACHO" text, "FECHA_OFICIALIZACION" timestamp, "FECHA_VENCIMIENTO" timestamp,
  "DIAS_RESTANTES" integer, "ESTADO" text, "CUIT_IMPO_EXPO" text, "NOMBRE_IMPO_EXPO" text,
  "DISPONIBLE" text, "OBSERVACIONES" text, "FOB" numeric, "IDENTIFICADOR_PROPIO" text,
  "PRORROGA" text, "DIVISA_FOB" text, "MedioTransporteAsignado" text,
  "FechaArrivoAsignada" timestamp, "NotasAsignadas" text,
  "FechaDatosActualizado" timestamp, "FechaMovEstado" timestamp)
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_variable
BEGIN
  RETURN QUERY
  SELECT c.despacho, c.fecha_oficializacion, c.fecha_vencimiento, c.dias_restantes, c.estado,
         c.cuit_impo_expo, c.nombre_impo_expo, c.disponible, c.observaciones, c.fob,
         c.identificador_propio, to_char(c.fecha_prorroga, 'DD/MM/YYYY'), c.divisa_fob,
         a.mediotransporteasignado, a.fechaarrivoasignada, a.notasasignadas,
         c.fechadatosactualizado, c.fechamovestado
  FROM v_caratula_djai c
  LEFT JOIN caratula_djai_edicion a ON a.despacho = c.despacho
  WHERE (coalesce(id_estado_djai, 0) = 0 OR c.id_estado = id_estado_djai)
    AND (fecha_desde IS NULL OR c.fecha_oficializacion >= fecha_desde::date)
    AND (fecha_hasta IS NULL OR c.fecha_oficializacion < fecha_hasta::date + 1)
    AND (dias_restantes IS NULL OR c.dias_restantes <= dias_restantes)
    AND (coalesce(cuit_impo_expo, '') = '' OR c.cuit_impo_expo = cuit_impo_expo)
    AND (coalesce(nombre_impo_expo, '') = ''
         OR strpos(lower(c.nombre_impo_expo), lower(nombre_impo_expo)) > 0)
    AND (coalesce(cod_aduana, '') = '' OR c.cod_aduana = cod_aduana)
    AND (coalesce(despacho, '') = '' OR c.despacho = despacho)
    AND (coalesce(articulo, '') = '' OR EXISTS (
         SELECT 1 FROM items_djai i, unnest(ARRAY[i.descripcion, i.marca, i.modelo]) t
         WHERE i.despacho = c.despacho AND strpos(lower(t), lower(articulo)) > 0))
    AND (coalesce(posicion_arancelaria, '') = '' OR EXISTS (
         SELECT 1 FROM items_djai i WHERE i.despacho = c.despacho
         AND starts_with(i.posicion_arancelaria, posicion_arancelaria)))
    AND (coalesce(pais_procedencia, '') = '' OR EXISTS (
         SELECT 1 FROM items_djai i WHERE i.despacho = c.despacho
         AND i.pais_procedencia = pais_procedencia))
  ORDER BY c.fecha_oficializacion, c.despacho;
END $$;

CREATE FUNCTION sp_Caratula_DJAI_Estado_Upd(idn_despacho text DEFAULT NULL,
  id_estado numeric DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF NOT EXISTS (SELECT 1 FROM estados_djai e WHERE e.generadorid = id_estado) THEN
    RAISE EXCEPTION 'Estado de DJAI inexistente: %', coalesce(id_estado::text, 'NULL');
  END IF;
  UPDATE caratula_djai c SET id_estado = id_estado WHERE c.despacho = idn_despacho;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  RETURN NEXT;
END $$;

-- Sin fecha borra la prórroga
CREATE FUNCTION sp_Caratula_DJAI_Fecha_Prorroga_Upd(idn_despacho text DEFAULT NULL,
  fecha_prorroga timestamp DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  UPDATE caratula_djai c SET fecha_prorroga = fecha_prorroga WHERE c.despacho = idn_despacho;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  RETURN NEXT;
END $$;

CREATE FUNCTION sp_Caratula_DJAI_Observaciones_Upd(idn_despacho text DEFAULT NULL,
  observaciones text DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  UPDATE caratula_djai c SET observaciones = observaciones WHERE c.despacho = idn_despacho;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  RETURN NEXT;
END $$;

-- generadorid llega en 0 y se ignora: la clave se genera
CREATE FUNCTION sp_Movimientos_Estados_DespachosInsert(generadorid integer DEFAULT NULL,
  creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL,
  modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
  idn_despacho text DEFAULT NULL, id_estado numeric DEFAULT NULL,
  fecha timestamp DEFAULT NULL, descripcion text DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE sql AS $$
  INSERT INTO movimientos_estados_despachos (creadopor, creadoel, modificadopor,
    modificadoel, idn_despacho, id_estado, fecha, descripcion)
  VALUES (creadopor, coalesce(creadoel, localtimestamp), modificadopor,
    coalesce(modificadoel, localtimestamp), idn_despacho, id_estado,
    coalesce(fecha, localtimestamp), descripcion)
  RETURNING 1
$$;

-- Líneas de un despacho; articulo filtra por descripción, marca o modelo
CREATE FUNCTION sp_Items_Subitems_DJAI_Buscar(idn_despacho text DEFAULT NULL,
  articulo text DEFAULT '')
RETURNS TABLE("DESPACHO" text, "NRO_ITEM" text, "NRO_SUBITEM" text,
  "CANTIDAD" numeric, "DESCARGADA_" numeric, "CANTIDAD_DISPONIBLE" numeric,
  "DISPONIBLE" text, "EXISTENCIA_SUBITEM" text, "POSICION_ARANCELARIA" text,
  "SUFIJOS_DE_VALOR" text, "FOB_UNITARIO" numeric, "MONTO_FOB" numeric,
  "PAIS_PROCEDENCIA" text, "PAIS_ORIGEN" text, "DESCRIPCION" text, "MARCA" text,
  "MODELO" text, "DESCRIPCION_NCM" text)
LANGUAGE sql STABLE AS $$
  SELECT i.despacho, i.nro_item::text, nullif(i.nro_subitem, 0)::text, i.cantidad, i.descargada,
         i.cantidad_disponible,
         round(100 * i.cantidad_disponible / nullif(i.cantidad, 0), 2)::text,
         CASE WHEN i.nro_subitem > 0 THEN 'S' ELSE 'N' END,
         i.posicion_arancelaria, i.sufijos_de_valor, i.fob_unitario, i.monto_fob,
         i.pais_procedencia, i.pais_origen, i.descripcion, i.marca, i.modelo,
         i.descripcion_ncm
  FROM v_items_djai i
  WHERE i.despacho = idn_despacho
    AND (coalesce(articulo, '') = '' OR EXISTS (
         SELECT 1 FROM unnest(ARRAY[i.descripcion, i.marca, i.modelo]) t
         WHERE strpos(lower(t), lower(articulo)) > 0))
  ORDER BY i.nro_item, i.nro_subitem
$$;

CREATE FUNCTION sp_rep_Basico_Items_DJAI(idn_despacho text DEFAULT NULL)
RETURNS TABLE("DESPACHO" text, "CANTIDAD" numeric, "POSICION_ARANCELARIA" text,
  "CUIT_IMPO_EXPO" text, "MONTO_FOB" numeric, "DESCRIPCION" text)
LANGUAGE sql STABLE AS $$
  SELECT i.despacho, i.cantidad, i.posicion_arancelaria, c.cuit_impo_expo, i.monto_fob,
         i.descripcion
  FROM items_djai i JOIN caratula_djai c ON c.despacho = i.despacho
  WHERE i.despacho = idn_despacho
  ORDER BY i.nro_item, i.nro_subitem
$$;

-- Reporte de catálogo: una fila por cancelación (las líneas sin ninguna, con 0).
-- NRO_ITEM/NRO_SUBITEM en texto: frmDetalleCancelacion los compara como texto.
-- Filtros: estado actual (0 = cualquiera) y oficialización desde/hasta.
CREATE FUNCTION sp_rep_DJAI_Detalle_Full_Buscar(estado numeric DEFAULT NULL,
  desde timestamp DEFAULT NULL, hasta timestamp DEFAULT NULL,
  idn_despacho text DEFAULT NULL)
RETURNS TABLE("DESPACHO" text, "NRO_ITEM" text, "NRO_SUBITEM" text,
  "POSICION_ARANCELARIA" text, "DESCRIPCION" text, "CANTIDAD" numeric,
  "CANTIDAD_CANCELADA" numeric, "DOCUMENTO_CANCELACION" text,
  "FECHA_CANCELACION" timestamp, "CANTIDAD_DISPONIBLE" numeric)
LANGUAGE sql STABLE AS $$
  SELECT i.despacho, i.nro_item::text, nullif(i.nro_subitem, 0)::text, i.posicion_arancelaria,
         i.descripcion, i.cantidad, coalesce(x.cantidad, 0), x.documento, x.fecha,
         i.cantidad_disponible
  FROM caratula_djai c
  JOIN v_items_djai i ON i.despacho = c.despacho
  LEFT JOIN cancelaciones_djai x ON x.despacho = i.despacho
       AND x.nro_item = i.nro_item AND x.nro_subitem = i.nro_subitem
  WHERE (coalesce(estado, 0) = 0 OR c.id_estado = estado)
    AND (desde IS NULL OR c.fecha_oficializacion >= desde::date)
    AND (hasta IS NULL OR c.fecha_oficializacion < hasta::date + 1)
    AND (coalesce(idn_despacho, '') = '' OR c.despacho = idn_despacho)
  ORDER BY i.despacho, i.nro_item, i.nro_subitem, x.fecha, x.generadorid
$$;

CREATE FUNCTION sp_CARATULA_DJAI_EDICIONLoadByPrimaryKey(despacho text DEFAULT NULL)
RETURNS TABLE("DESPACHO" text, "MedioTransporteAsignado" text,
  "FechaArrivoAsignada" timestamp, "NotasAsignadas" text)
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_variable
BEGIN
  RETURN QUERY
  SELECT a.despacho, a.mediotransporteasignado, a.fechaarrivoasignada, a.notasasignadas
  FROM caratula_djai_edicion a WHERE a.despacho = despacho;
END $$;

-- Alta o modificación de los datos de arribo
CREATE FUNCTION sp_CARATULA_DJAI_EDICIONUpdate(despacho text DEFAULT NULL,
  mediotransporteasignado text DEFAULT NULL, fechaarrivoasignada timestamp DEFAULT NULL,
  notasasignadas text DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  INSERT INTO caratula_djai_edicion
  VALUES (despacho, mediotransporteasignado, fechaarrivoasignada, notasasignadas)
  ON CONFLICT ON CONSTRAINT caratula_djai_edicion_pkey DO UPDATE
    SET mediotransporteasignado = EXCLUDED.mediotransporteasignado,
        fechaarrivoasignada = EXCLUDED.fechaarrivoasignada,
        notasasignadas = EXCLUDED.notasasignadas;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  RETURN NEXT;
END $$;

-- Todos los movimientos de un despacho, en orden
CREATE FUNCTION sp_Movimientos_Estados_DespachosselectBy(idn_despacho text DEFAULT NULL)
RETURNS TABLE("Generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp,
  "Modificadopor" numeric, "Modificadoel" timestamp, "IDN_DESPACHO" text,
  "Id_Estado" integer, "Fecha" timestamp, "Descripcion" text, "FechaMovEstado" text)
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_variable
BEGIN
  RETURN QUERY
  SELECT m.generadorid, m.creadopor, m.creadoel, m.modificadopor, m.modificadoel,
         m.idn_despacho, m.id_estado, m.fecha, m.descripcion,
         to_char(m.fecha, 'DD/MM/YYYY HH24:MI')
  FROM movimientos_estados_despachos m WHERE m.idn_despacho = idn_despacho
  ORDER BY m.fecha, m.generadorid;
END $$;

-- Un movimiento por estado: el más reciente en ese estado, en orden de fecha
CREATE FUNCTION sp_Movimientos_Estados_DespachosSelectGroupByEstado(idn_despacho text DEFAULT NULL)
RETURNS TABLE("Generadorid" integer, "Creadopor" numeric, "Creadoel" timestamp,
  "Modificadopor" numeric, "Modificadoel" timestamp, "IDN_DESPACHO" text,
  "Id_Estado" integer, "Fecha" timestamp, "Descripcion" text, "FechaMovEstado" text)
LANGUAGE sql STABLE AS $$
  SELECT * FROM (
    SELECT DISTINCT ON (m."Id_Estado") *
    FROM sp_Movimientos_Estados_DespachosselectBy(idn_despacho) m
    ORDER BY m."Id_Estado", m."Fecha" DESC, m."Generadorid" DESC) g
  ORDER BY g."Fecha", g."Generadorid"
$$;

-- Reporte de catálogo (también se llama sin parámetros): movimientos filtrados por
-- estado (0 = cualquiera), fecha del movimiento y despacho
CREATE FUNCTION sp_rep_Movimientos_Estados_Despachos(estado numeric DEFAULT NULL,
  desde timestamp DEFAULT NULL, hasta timestamp DEFAULT NULL,
  idn_despacho text DEFAULT NULL)
RETURNS TABLE("Despacho" text, "Estado" text, "Fecha" timestamp)
LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_variable
BEGIN
  RETURN QUERY
  SELECT m.idn_despacho, e.estado_djai, m.fecha
  FROM movimientos_estados_despachos m JOIN estados_djai e ON e.generadorid = m.id_estado
  WHERE (coalesce(estado, 0) = 0 OR m.id_estado = estado)
    AND (desde IS NULL OR m.fecha >= desde::date)
    AND (hasta IS NULL OR m.fecha < hasta::date + 1)
    AND (coalesce(idn_despacho, '') = '' OR m.idn_despacho = idn_despacho)
  ORDER BY m.idn_despacho, m.fecha, m.generadorid;
END $$;

-- Gráfico: DJAIs oficializadas en el rango por estado actual
CREATE FUNCTION sp_gf_EstadosDejai_Sel(fechadesde timestamp DEFAULT NULL,
  fechahasta timestamp DEFAULT NULL)
RETURNS TABLE("ESTADO" text, "CANTIDAD" integer) LANGUAGE sql STABLE AS $$
  SELECT e.estado_djai, count(*)::integer
  FROM caratula_djai c JOIN estados_djai e ON e.generadorid = c.id_estado
  WHERE (fechadesde IS NULL OR c.fecha_oficializacion >= fechadesde::date)
    AND (fechahasta IS NULL OR c.fecha_oficializacion < fechahasta::date + 1)
  GROUP BY e.generadorid, e.estado_djai
  ORDER BY e.generadorid
$$;

-- DJAIs oficializadas en el rango con cantidad aún disponible en alguna línea
CREATE FUNCTION sp_Rep_InformeDJAIsIncompletas(fecha_desde timestamp DEFAULT NULL,
  fecha_hasta timestamp DEFAULT NULL)
RETURNS TABLE("DESPACHO" text, "FECHA_OFICIALIZACION" timestamp,
  "FECHA_VENCIMIENTO" timestamp, "PRORROGA" timestamp, "DIAS_RESTANTES" integer,
  "CUIT_IMPO_EXPO" text, "NOMBRE_IMPO_EXPO" text, "ESTADO" text, "DISPONIBLE" text)
LANGUAGE sql STABLE AS $$
  SELECT c.despacho, c.fecha_oficializacion, c.fecha_vencimiento, c.fecha_prorroga,
         c.dias_restantes, c.cuit_impo_expo, c.nombre_impo_expo, c.estado, c.disponible
  FROM v_caratula_djai c
  WHERE (fecha_desde IS NULL OR c.fecha_oficializacion >= fecha_desde::date)
    AND (fecha_hasta IS NULL OR c.fecha_oficializacion < fecha_hasta::date + 1)
    AND EXISTS (SELECT 1 FROM v_items_djai i
                WHERE i.despacho = c.despacho AND i.cantidad_disponible > 0)
  ORDER BY c.fecha_oficializacion, c.despacho
$$;

-- Estados: todos (para mostrar historiales) o solo los que puede asignar el usuario
CREATE FUNCTION sp_Estados_DJAI_Buscar(todos boolean DEFAULT true)
RETURNS TABLE("Generadorid" numeric, "Estado_DJAI" text) LANGUAGE sql STABLE AS $$
  SELECT e.generadorid::numeric, e.estado_djai FROM estados_djai e
  WHERE coalesce(todos, true) OR e.asignable
  ORDER BY e.generadorid
$$;

-- Catálogo de reportes (Reportes_DJAI)
CREATE FUNCTION sp_Reportes_DJAIInsert(creadopor numeric DEFAULT NULL,
  creadoel timestamp DEFAULT NULL, modificadopor numeric DEFAULT NULL,
  modificadoel timestamp DEFAULT NULL, reporte text DEFAULT NULL,
  estado numeric DEFAULT 0, desde numeric DEFAULT 0, hasta numeric DEFAULT 0,
  cuit_importador numeric DEFAULT 0, nombre_importador numeric DEFAULT 0,
  dias_restantes numeric DEFAULT 0, aduana numeric DEFAULT 0, articulo numeric DEFAULT 0,
  posicion_arancelaria numeric DEFAULT 0, pais_procedencia numeric DEFAULT 0,
  stored_procedure text DEFAULT NULL)
RETURNS TABLE(generadorid integer) LANGUAGE sql AS $$
  INSERT INTO reportes_djai (creadopor, creadoel, modificadopor, modificadoel, reporte,
    estado, desde, hasta, cuit_importador, nombre_importador, dias_restantes, aduana,
    articulo, posicion_arancelaria, pais_procedencia, stored_procedure)
  VALUES (creadopor, creadoel, modificadopor, modificadoel, reporte,
    estado, desde, hasta, cuit_importador, nombre_importador, dias_restantes, aduana,
    articulo, posicion_arancelaria, pais_procedencia, stored_procedure)
  RETURNING reportes_djai.generadorid
$$;

CREATE FUNCTION sp_Reportes_DJAIUpdate(generadorid numeric DEFAULT NULL,
  creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL,
  modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
  reporte text DEFAULT NULL, estado numeric DEFAULT 0, desde numeric DEFAULT 0,
  hasta numeric DEFAULT 0, cuit_importador numeric DEFAULT 0,
  nombre_importador numeric DEFAULT 0, dias_restantes numeric DEFAULT 0,
  aduana numeric DEFAULT 0, articulo numeric DEFAULT 0,
  posicion_arancelaria numeric DEFAULT 0, pais_procedencia numeric DEFAULT 0,
  stored_procedure text DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  UPDATE reportes_djai r SET creadopor = creadopor, creadoel = creadoel,
    modificadopor = modificadopor, modificadoel = modificadoel, reporte = reporte,
    estado = estado, desde = desde, hasta = hasta, cuit_importador = cuit_importador,
    nombre_importador = nombre_importador, dias_restantes = dias_restantes,
    aduana = aduana, articulo = articulo, posicion_arancelaria = posicion_arancelaria,
    pais_procedencia = pais_procedencia, stored_procedure = stored_procedure
  WHERE r.generadorid = generadorid;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  RETURN NEXT;
END $$;

CREATE FUNCTION sp_Reportes_DJAIDelete(generadorid numeric DEFAULT NULL)
RETURNS TABLE(rowcount integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  DELETE FROM reportes_djai r WHERE r.generadorid = generadorid;
  GET DIAGNOSTICS rowcount = ROW_COUNT;
  RETURN NEXT;
END $$;

CREATE FUNCTION sp_Reportes_DJAILoadAll()
RETURNS SETOF reportes_djai LANGUAGE sql STABLE AS $$
  SELECT * FROM reportes_djai ORDER BY generadorid
$$;

CREATE FUNCTION sp_Reportes_DJAILoadByPrimaryKey(generadorid numeric DEFAULT NULL)
RETURNS SETOF reportes_djai LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_variable
BEGIN
  RETURN QUERY SELECT r.* FROM reportes_djai r WHERE r.generadorid = generadorid;
END $$;

-- Filtra por cada parámetro no nulo (columna = parámetro)
CREATE FUNCTION sp_Reportes_DJAILoadDynamically(generadorid numeric DEFAULT NULL,
  creadopor numeric DEFAULT NULL, creadoel timestamp DEFAULT NULL,
  modificadopor numeric DEFAULT NULL, modificadoel timestamp DEFAULT NULL,
  reporte text DEFAULT NULL, estado numeric DEFAULT NULL, desde numeric DEFAULT NULL,
  hasta numeric DEFAULT NULL, cuit_importador numeric DEFAULT NULL,
  nombre_importador numeric DEFAULT NULL, dias_restantes numeric DEFAULT NULL,
  aduana numeric DEFAULT NULL, articulo numeric DEFAULT NULL,
  posicion_arancelaria numeric DEFAULT NULL, pais_procedencia numeric DEFAULT NULL,
  stored_procedure text DEFAULT NULL)
RETURNS SETOF reportes_djai LANGUAGE plpgsql STABLE AS $$
#variable_conflict use_variable
BEGIN
  RETURN QUERY SELECT r.* FROM reportes_djai r
  WHERE (generadorid IS NULL OR r.generadorid = generadorid)
    AND (creadopor IS NULL OR r.creadopor = creadopor)
    AND (creadoel IS NULL OR r.creadoel = creadoel)
    AND (modificadopor IS NULL OR r.modificadopor = modificadopor)
    AND (modificadoel IS NULL OR r.modificadoel = modificadoel)
    AND (reporte IS NULL OR r.reporte = reporte)
    AND (estado IS NULL OR r.estado = estado)
    AND (desde IS NULL OR r.desde = desde)
    AND (hasta IS NULL OR r.hasta = hasta)
    AND (cuit_importador IS NULL OR r.cuit_importador = cuit_importador)
    AND (nombre_importador IS NULL OR r.nombre_importador = nombre_importador)
    AND (dias_restantes IS NULL OR r.dias_restantes = dias_restantes)
    AND (aduana IS NULL OR r.aduana = aduana)
    AND (articulo IS NULL OR r.articulo = articulo)
    AND (posicion_arancelaria IS NULL OR r.posicion_arancelaria = posicion_arancelaria)
    AND (pais_procedencia IS NULL OR r.pais_procedencia = pais_procedencia)
    AND (stored_procedure IS NULL OR r.stored_procedure = stored_procedure)
  ORDER BY r.generadorid;
END $$;
