-- Tables of the servicedesk database that Lib.LoaderSSV writes (the config table is made by Lib.Config).
CREATE DATABASE IF NOT EXISTS servicedesk;
USE servicedesk;

-- Service calls loaded from separated-values files; field 2 is Last_Modified.
CREATE TABLE IF NOT EXISTS svc_call (
  RefNo         VARCHAR(20) NOT NULL UNIQUE,
  Customer      VARCHAR(64),
  Last_Modified DATETIME,
  Status        VARCHAR(16),
  Summary       VARCHAR(255)
);

-- Customers grouped from svc_call by LoaderSSV.ImportFromDb.
CREATE TABLE IF NOT EXISTS svc_customer (
  Customer     VARCHAR(64) NOT NULL UNIQUE,
  Remark       VARCHAR(64),
  last_updated DATETIME
);
