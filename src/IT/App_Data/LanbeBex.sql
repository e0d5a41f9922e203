-- LanbeBex database: tables, the functions the site calls, and the global rows (device types, countries).

CREATE TABLE "Business" ("BusinessId" serial PRIMARY KEY, "AccessId" int NOT NULL DEFAULT 0, "RelationId" uuid NOT NULL UNIQUE,
  "Name" text, "Firstname" text, "Lastname" text, "Email" text, "Password" text, "CountryId" int NOT NULL DEFAULT 0,
  "Phone" text, "Activation" text, "IsActivation" boolean NOT NULL DEFAULT false, "CreateDate" timestamp);
CREATE TABLE "License" ("LicenseId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "License" uuid NOT NULL,
  "Protection" boolean NOT NULL DEFAULT false, "Inventory" boolean NOT NULL DEFAULT false, "Activities" boolean NOT NULL DEFAULT false,
  "Record" boolean NOT NULL DEFAULT false, "Press" boolean NOT NULL DEFAULT false, "Extension" boolean NOT NULL DEFAULT false);
CREATE TABLE "Logs" ("LogsId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "StationId" int NOT NULL DEFAULT 0,
  "StatusId" smallint NOT NULL, "Status" text, "IPIn" text, "IPOut" text, "MacAddress" text, "CreateDate" timestamp NOT NULL);
CREATE TABLE "Country" ("CountryId" serial PRIMARY KEY, "Name" text NOT NULL, "ISO" text NOT NULL, "Phone" int NOT NULL);
CREATE TABLE "IpCountry" ("IpFrom" inet NOT NULL, "IpTo" inet NOT NULL, "Code" text NOT NULL);
CREATE TABLE "GRule" ("GRuleId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Name" text NOT NULL, "Authorize" text NOT NULL DEFAULT '');
CREATE TABLE "Groups" ("GroupsId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Name" text NOT NULL, "GRuleId" int NOT NULL DEFAULT 0,
  "IsGRule" boolean NOT NULL DEFAULT false, "Color" int NOT NULL DEFAULT 0, "Collapse" boolean NOT NULL DEFAULT false);
CREATE TABLE "Related" ("RelatedId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "GroupsId" int NOT NULL);
CREATE TABLE "Users" ("UsersId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "GroupsId" int NOT NULL, "Firstname" text, "Lastname" text);
CREATE TABLE "Station" ("StationId" serial PRIMARY KEY, "RndId" int NOT NULL, "RelationId" uuid NOT NULL, "WinUser" text, "WinName" text,
  "GroupsId" int NOT NULL, "UsersId" int NOT NULL DEFAULT 0);
CREATE TABLE "WorkTime" ("WorkTimeId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Name" text NOT NULL, "Groups" text NOT NULL DEFAULT '',
  "IsSend" boolean NOT NULL DEFAULT false, "IsDelete" boolean NOT NULL DEFAULT false);
CREATE TABLE "App" ("AppId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Name" text NOT NULL, "Groups" text NOT NULL DEFAULT '',
  "WorkTimeId" int NOT NULL DEFAULT 0, "IsSend" boolean NOT NULL DEFAULT false, "IsActive" boolean NOT NULL DEFAULT false,
  "IsDelete" boolean NOT NULL DEFAULT false);
CREATE TABLE "AppList" ("AppListId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "AppId" int NOT NULL, "Name" text);
CREATE TABLE "Usb" ("UsbId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Name" text, "IsSend" boolean NOT NULL DEFAULT false,
  "IsDelete" boolean NOT NULL DEFAULT false);
CREATE TABLE "Web" ("WebId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Name" text, "IsSend" boolean NOT NULL DEFAULT false,
  "IsDelete" boolean NOT NULL DEFAULT false);
CREATE TABLE "DeviceType" ("DeviceTypeId" serial PRIMARY KEY, "TypeName" text NOT NULL);
CREATE TABLE "DeviceStock" ("DeviceStockId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "TypeId" int NOT NULL, "Name" text NOT NULL,
  "Quantity" int NOT NULL DEFAULT 0);
CREATE TABLE "DeviceList" ("DeviceListId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "GroupsId" int NOT NULL, "UsersId" int NOT NULL,
  "DeviceStockId" int NOT NULL, "Quantity" int NOT NULL DEFAULT 0);
CREATE TABLE "evRecord" ("evRecordId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "Path" text NOT NULL, "Name" text NOT NULL);
CREATE TABLE "Setting" ("SettingId" serial PRIMARY KEY, "RelationId" uuid NOT NULL, "TypeId" smallint NOT NULL, "Value" text);

-- A new business: its row, a License with every feature off, and the Default rule group and group.
CREATE FUNCTION sp_SetBusiness(p_relationid uuid, p_name text, p_firstname text, p_lastname text, p_username text, p_password text,
  p_email text, p_countryid int, p_phone text, p_accessid int, p_activation text, p_isactivation boolean, p_isdemo boolean,
  p_createdate timestamp) RETURNS int LANGUAGE plpgsql AS $$
DECLARE v_grule int;
BEGIN
  INSERT INTO "Business" ("AccessId", "RelationId", "Name", "Firstname", "Lastname", "Email", "Password", "CountryId", "Phone",
    "Activation", "IsActivation", "CreateDate")
  VALUES (p_accessid, p_relationid, p_name, p_firstname, p_lastname, p_email, p_password, p_countryid, p_phone, p_activation,
    p_isactivation, p_createdate);
  INSERT INTO "License" ("RelationId", "License") VALUES (p_relationid, gen_random_uuid());
  INSERT INTO "GRule" ("RelationId", "Name") VALUES (p_relationid, 'Default') RETURNING "GRuleId" INTO v_grule;
  INSERT INTO "Groups" ("RelationId", "Name", "GRuleId") VALUES (p_relationid, 'Default', v_grule);
  RETURN 1;
END $$;

-- Today's failed web logins (status 32) logged under the e-mail.
CREATE FUNCTION sp_GetDaily(p_type smallint, p_email text) RETURNS int LANGUAGE sql AS $$
  SELECT count(*)::int FROM "Logs"
  WHERE p_type = 1 AND "StatusId" = 32 AND "Status" = p_email AND "CreateDate" >= current_date;
$$;

-- After a group is removed, its users and stations move to the relation's Default group.
CREATE FUNCTION sp_SetGroups(p_relationid uuid, p_groupsid int, p_type int) RETURNS int LANGUAGE sql AS $$
  UPDATE "Users" SET "GroupsId" = (SELECT "GroupsId" FROM "Groups" WHERE "RelationId" = p_relationid AND "Name" = 'Default')
  WHERE "RelationId" = p_relationid AND "GroupsId" = p_groupsid;
  UPDATE "Station" SET "GroupsId" = (SELECT "GroupsId" FROM "Groups" WHERE "RelationId" = p_relationid AND "Name" = 'Default')
  WHERE "RelationId" = p_relationid AND "GroupsId" = p_groupsid;
  SELECT 1;
$$;

CREATE FUNCTION sp_GetUsers(p_relationid uuid, p_stationid uuid, p_usersguid uuid, p_search text, p_groupsid int, p_isgroup smallint)
RETURNS TABLE ("UsersId" int, "GroupsId" int, "Firstname" text, "Lastname" text) LANGUAGE sql AS $$
  SELECT u."UsersId", u."GroupsId", u."Firstname", u."Lastname" FROM "Users" u
  WHERE u."RelationId" = p_relationid AND (p_isgroup = 0 OR u."GroupsId" = p_groupsid)
    AND (p_search = '' OR coalesce(u."Firstname", '') || ' ' || coalesce(u."Lastname", '') ILIKE '%' || p_search || '%')
  ORDER BY u."Firstname", u."Lastname";
$$;

CREATE FUNCTION sp_GetStation(p_relationid uuid, p_stationid uuid, p_usersguid uuid, p_rndid int, p_search text, p_groupsid int,
  p_isgroup boolean, p_type int)
RETURNS TABLE ("RndId" int, "WinUser" text, "WinName" text, "Firstname" text, "Lastname" text) LANGUAGE sql AS $$
  SELECT s."RndId", s."WinUser", s."WinName", u."Firstname", u."Lastname" FROM "Station" s
  LEFT JOIN "Users" u ON u."UsersId" = s."UsersId"
  WHERE s."RelationId" = p_relationid AND (p_groupsid = 0 OR s."GroupsId" = p_groupsid)
  ORDER BY s."RndId";
$$;

CREATE FUNCTION sp_GetDeviceStock(p_relationid uuid, p_groupsid int, p_usersid int, p_typeid smallint, p_search text, p_type int)
RETURNS TABLE ("DeviceStockId" int, "TypeId" int, "TypeName" text, "Name" text, "Quantity" int) LANGUAGE sql AS $$
  SELECT s."DeviceStockId", s."TypeId", t."TypeName", s."Name", s."Quantity" FROM "DeviceStock" s
  JOIN "DeviceType" t ON t."DeviceTypeId" = s."TypeId"
  WHERE s."RelationId" = p_relationid AND (p_typeid = 0 OR s."TypeId" = p_typeid)
    AND (p_search = '' OR s."Name" ILIKE '%' || p_search || '%')
  ORDER BY s."Name";
$$;

CREATE FUNCTION sp_GetDeviceList(p_relationid uuid, p_groupsid int, p_usersid int, p_search text, p_type int)
RETURNS TABLE ("DeviceListId" int, "GroupsId" int, "UsersId" int, "DeviceStockId" int, "TypeId" int, "TypeName" text, "Name" text,
  "Quantity" int) LANGUAGE sql AS $$
  SELECT l."DeviceListId", l."GroupsId", l."UsersId", l."DeviceStockId", s."TypeId", t."TypeName", s."Name", l."Quantity"
  FROM "DeviceList" l JOIN "DeviceStock" s ON s."DeviceStockId" = l."DeviceStockId" JOIN "DeviceType" t ON t."DeviceTypeId" = s."TypeId"
  WHERE l."RelationId" = p_relationid AND (p_groupsid = 0 OR l."GroupsId" = p_groupsid) AND (p_usersid = 0 OR l."UsersId" = p_usersid)
    AND (p_search = '' OR s."Name" ILIKE '%' || p_search || '%')
  ORDER BY s."Name";
$$;

-- The country code of the address range holding the address.
CREATE FUNCTION GetIP(p_ip text) RETURNS TABLE ("Code" text) LANGUAGE sql AS $$
  SELECT "Code" FROM "IpCountry" WHERE p_ip::inet BETWEEN "IpFrom" AND "IpTo";
$$;

INSERT INTO "DeviceType" ("TypeName") VALUES ('Computer'), ('Monitor'), ('Keyboard'), ('Mouse'), ('Printer'), ('Phone');
INSERT INTO "Country" ("Name", "ISO", "Phone") VALUES ('China', 'CN', 86), ('Denmark', 'DK', 45), ('France', 'FR', 33),
  ('Germany', 'DE', 49), ('Italy', 'IT', 39), ('Russia', 'RU', 7), ('Turkey', 'TR', 90), ('United States', 'US', 1);
