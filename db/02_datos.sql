-- Datos de referencia de la base DJAI (la de los procedimientos del programa, como
-- funciones PostgreSQL que ejecuta el sustituto de SQL Server): estados y catálogo
-- de reportes. Sin DJAIs de ejemplo.

-- asignable = false: estados que fija el sistema aduanero, no el usuario
INSERT INTO estados_djai (generadorid, estado_djai, asignable) VALUES
  (1, 'OFICIALIZADA', false),
  (2, 'OBSERVADA',    true),
  (3, 'SALIDA',       true),
  (4, 'EN GESTION',   true),
  (5, 'CANCELADA',    false),
  (6, 'ANULADA',      true),
  (7, 'VENCIDA',      false);

INSERT INTO reportes_djai (creadopor, creadoel, modificadopor, modificadoel, reporte,
                           estado, desde, hasta, stored_procedure) VALUES
  (1, localtimestamp, 1, localtimestamp, 'Movimientos de Estados', 1, 1, 1, 'sp_rep_Movimientos_Estados_Despachos'),
  (1, localtimestamp, 1, localtimestamp, 'Detalle de Consumos',    1, 1, 1, 'sp_rep_DJAI_Detalle_Full_Buscar');
