-- Datos de prueba (SQL de PostgreSQL, enviado por el sustituto de SQL Server). Los despachos
-- TST01 y TST02 no se modifican; cada prueba que escribe tiene su propio despacho.
DELETE FROM caratula_djai WHERE despacho LIKE 'TST%';
INSERT INTO caratula_djai (despacho, fecha_oficializacion, fecha_vencimiento, id_estado, cuit_impo_expo,
                           nombre_impo_expo, cod_aduana, fob, observaciones) VALUES
  ('TST01', '2019-03-10', current_date + 30, 2, '30111111118', 'ACME IMPORTADORA SA', '001', 1500, 'obs inicial'),
  ('TST02', '2019-03-20', current_date + 200, 3, '30222222229', 'BETA SRL', '073', 800, NULL),
  ('TST03', '2018-06-01', current_date + 10, 1, '30333333330', 'GAMMA SA', '001', 100, NULL),
  ('TST04', '2018-06-02', current_date + 5, 1, '30333333330', 'GAMMA SA', '001', 100, NULL),
  ('TST05', '2018-06-03', current_date + 5, 1, '30333333330', 'GAMMA SA', '001', 100, NULL),
  ('TST06', '2018-06-04', current_date + 5, 1, '30333333330', 'GAMMA SA', '001', 100, NULL),
  ('TST07', '2018-06-05', current_date + 5, 2, '30444444441', 'DELTA SA', '001', 100, NULL),
  ('TST08', '2018-06-06', current_date + 5, 1, '30444444441', 'DELTA SA', '001', 100, NULL),
  ('TST09', '2018-06-07', current_date + 5, 1, '30444444441', 'DELTA SA', '001', 100, 'vieja'),
  ('TST10', '2018-06-08', current_date + 5, 1, '30444444441', 'DELTA SA', '001', 100, NULL);
INSERT INTO items_djai (despacho, nro_item, nro_subitem, posicion_arancelaria, cantidad, monto_fob,
                        pais_procedencia, descripcion, marca) VALUES
  ('TST01', 1, 0, '8471.30.12', 10, 1000, 'CHINA', 'NOTEBOOK', 'LENOVO'),
  ('TST01', 2, 1, '8473.30.99', 100, 300, 'TAIWAN', 'MEMORIA', NULL),
  ('TST01', 2, 2, '8473.30.99', 50, 200, 'TAIWAN', 'DISCO', NULL),
  ('TST02', 1, 0, '9503.00.99', 20, 800, 'BRASIL', 'JUGUETE', NULL);
INSERT INTO cancelaciones_djai (despacho, nro_item, nro_subitem, documento, fecha, cantidad) VALUES
  ('TST01', 1, 0, 'C-001', '2019-04-01', 4),
  ('TST01', 1, 0, 'C-003', '2019-05-01', 1),
  ('TST01', 2, 1, 'C-002', '2019-04-02', 100),
  ('TST02', 1, 0, 'C-010', '2019-04-10', 20);
INSERT INTO movimientos_estados_despachos (creadopor, idn_despacho, id_estado, fecha) VALUES
  (1, 'TST01', 1, '2019-03-10'),
  (1, 'TST01', 2, '2019-03-20'),
  (1, 'TST01', 2, '2019-04-15'),
  (1, 'TST02', 3, '2019-03-25');
DELETE FROM reportes_djai WHERE reporte = 'Movimientos por Fecha';
INSERT INTO reportes_djai (reporte, estado, desde, hasta, stored_procedure)
  VALUES ('Movimientos por Fecha', 0, 1, 1, 'sp_rep_Movimientos_Estados_Despachos');
