-- Sample rows for trying each screen: the lookup tables, one carton of two units (KTX0001),
-- and one pallet (ZB0001) holding carton KTX0002. A colour-box code such as X3URD0CCD00001
-- decodes to product X3U, colour RD (红色), 2026-12-13.
INSERT INTO MT_year (years, zyears) VALUES ('2024', 'A'), ('2025', 'B'), ('2026', 'C'), ('2027', 'D');
INSERT INTO MT_MONTH (months, zMonths) VALUES ('01', '1'), ('02', '2'), ('03', '3'), ('04', '4'), ('05', '5'), ('06', '6'), ('07', '7'), ('08', '8'), ('09', '9'), ('10', 'A'), ('11', 'B'), ('12', 'C');
INSERT INTO MT_day (days, zdays) VALUES ('01', '1'), ('02', '2'), ('03', '3'), ('04', '4'), ('05', '5'), ('06', '6'), ('07', '7'), ('08', '8'), ('09', '9'), ('10', 'A'), ('11', 'B'), ('12', 'C'), ('13', 'D'), ('14', 'E'), ('15', 'F'), ('16', 'G'), ('17', 'H'), ('18', 'I'), ('19', 'J'), ('20', 'K'), ('21', 'L'), ('22', 'M'), ('23', 'N'), ('24', 'O'), ('25', 'P'), ('26', 'Q'), ('27', 'R'), ('28', 'S'), ('29', 'T'), ('30', 'U'), ('31', 'V');
INSERT INTO MT_color (j_color, color) VALUES ('RD', '红色'), ('BK', '黑色');
INSERT INTO MT_product (Pcode, ptype, pname, pcolor) VALUES ('20000A00084', 'X3U', '声波电动牙刷', '红色'), ('20000A00085', 'X3U', '声波电动牙刷', '黑色');
INSERT INTO MT_barcode (barcode, Pcode, ptype, pname, pcolor, create_by, create_dt, is_CHDY, mbarcode, Mcreate_dt, Mcreate_by, zxgg, NW, GW, dbarcode, dcreate_dt, dcreate_by) VALUES
    ('X3URD0CCC00001', '20000A00084', 'X3U', '声波电动牙刷', '红色', 'demo', '2026-12-12', 1, 'KTX0001', '2026-12-12 08:00:00', 'demo', '218*272*330', '5.2', '6.0', NULL, NULL, NULL),
    ('X3URD0CCC00002', '20000A00084', 'X3U', '声波电动牙刷', '红色', 'demo', '2026-12-12', 1, 'KTX0001', '2026-12-12 08:00:00', 'demo', '218*272*330', '5.2', '6.0', NULL, NULL, NULL),
    ('X3URD0CCC00003', '20000A00084', 'X3U', '声波电动牙刷', '红色', 'demo', '2026-12-12', 1, 'KTX0002', '2026-12-12 08:10:00', 'demo', '218*272*330', '5.2', '6.0', 'ZB0001', '2026-12-12 09:00:00', 'demo'),
    ('X3URD0CCC00004', '20000A00084', 'X3U', '声波电动牙刷', '红色', 'demo', '2026-12-12', 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
