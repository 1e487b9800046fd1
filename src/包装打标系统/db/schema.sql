-- Tables of the packing-label program. One row of MT_barcode is one unit (barcode); a carton
-- code (mbarcode) groups units, a pallet code (dbarcode) groups cartons.
CREATE TABLE MT_barcode (
    barcode nvarchar(100) NOT NULL PRIMARY KEY,
    Pcode nvarchar(50) NULL,
    ptype nvarchar(50) NULL,
    pname nvarchar(200) NULL,
    pcolor nvarchar(50) NULL,
    create_by nvarchar(50) NULL,
    create_dt nvarchar(30) NULL,
    is_CHDY int NULL,
    mbarcode nvarchar(100) NULL,
    Mcreate_dt datetime NULL,
    Mcreate_by nvarchar(50) NULL,
    zxgg nvarchar(50) NULL,
    NW nvarchar(20) NULL,
    GW nvarchar(20) NULL,
    dbarcode nvarchar(100) NULL,
    dcreate_dt datetime NULL,
    dcreate_by nvarchar(50) NULL,
    out_by nvarchar(50) NULL
);

-- Date codes: the first column is the value joined into create_dt, the second the
-- one-character code read from the scanned barcode.
CREATE TABLE MT_year (
    years nvarchar(4) NOT NULL,
    zyears nvarchar(1) NOT NULL PRIMARY KEY
);

CREATE TABLE MT_MONTH (
    months nvarchar(2) NOT NULL,
    zMonths nvarchar(1) NOT NULL PRIMARY KEY
);

CREATE TABLE MT_day (
    days nvarchar(2) NOT NULL,
    zdays nvarchar(1) NOT NULL PRIMARY KEY
);

-- Two-character colour code of the barcode and the colour name products use.
CREATE TABLE MT_color (
    j_color nvarchar(2) NOT NULL PRIMARY KEY,
    color nvarchar(50) NOT NULL
);

CREATE TABLE MT_product (
    Pcode nvarchar(50) NOT NULL PRIMARY KEY,
    ptype nvarchar(50) NOT NULL,
    pname nvarchar(200) NULL,
    pcolor nvarchar(50) NULL
);
