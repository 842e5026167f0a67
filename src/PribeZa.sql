-- Makes the 22 tables of the FENLEREL_OperationEntities model in a new SQLite database, which
-- stands in for the original database server.
CREATE TABLE "EDI_Variables" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_STATUS_MAP" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_AAE_ARTICLE" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_AAE_DETAIL" (
  "EventDateTime" nvarchar,
  "EventDate" nvarchar,
  "Time" nvarchar,
  "Location" nvarchar,
  "Status" nvarchar,
  "EventType" nvarchar,
  "EventGUID" uniqueidentifier NOT NULL,
  "EventSource" nvarchar,
  "DeliveryADAs" nvarchar,
  "ASNs" nvarchar,
  "DeliveryATLs" nvarchar,
  "Deliveries" nvarchar,
  "FMManifests" nvarchar,
  "HeldAtBases" nvarchar,
  "Incomings" nvarchar,
  "Outgoings" nvarchar,
  "Pickups" nvarchar,
  "Transfers" nvarchar,
  "CubeAndWeighs" nvarchar,
  "NewFullManifests" nvarchar,
  "GUID" uniqueidentifier,
  PRIMARY KEY ("EventGUID")
);
CREATE TABLE "EDI_BPI" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_DHL" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_FASTWAY" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_PSL" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_STREAMLITE" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_USPS" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_XLOGICS" (
  "EventGuid" uniqueidentifier NOT NULL,
  "IdentCode" nvarchar,
  "EventDateTime" datetime,
  "EventLocation" nvarchar,
  "EventStatus" nvarchar,
  "OtherInfo" nvarchar,
  "XLStatus" nvarchar,
  "FLAG" nvarchar,
  "TransactionDate" datetime,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_XLOGICS_DETAIL" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_XLOGICS_POD" (
  "EventPODGuid" uniqueidentifier NOT NULL,
  "IdentCode" nvarchar,
  "Data" blob,
  "Format" nvarchar,
  "ImageIdentifier" nvarchar,
  "ParcelId" int,
  "ShipmentId" int,
  "Status" int,
  "EventGuid" uniqueidentifier,
  PRIMARY KEY ("EventPODGuid")
);
CREATE TABLE "EDI_YODEL" (
  "EventGuid" uniqueidentifier NOT NULL,
  "ParcelNo" nvarchar,
  "ActionCode" nvarchar,
  "Customer_AcctNo" nvarchar,
  "ActionDateTime" nvarchar,
  "ActionDepot" nvarchar,
  "ReasonCode" nvarchar,
  "DriverComments" nvarchar,
  "CustomerRefNo" nvarchar,
  "FLAG" nvarchar,
  "TransactionDate" datetime,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_QUANTIUM" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_SKYNET" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_AUPOST_PARAMETER" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_AUPOST" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_AUPOST_ARTICLE" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_UCEXPRESS_SCANTYPE" (
  "EventGuid" uniqueidentifier NOT NULL,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "EDI_UCEXPRESS" (
  "EventGuid" uniqueidentifier NOT NULL,
  "BillCode" nvarchar,
  "EventDateTime" datetime,
  "ScanType" nvarchar,
  "FromStation" nvarchar,
  "ToStation" nvarchar,
  "CurrentStation" nvarchar,
  "Dispatcher" nvarchar,
  "ConsigneeName" nvarchar,
  "C_Phone1" nvarchar,
  "Memo" nvarchar,
  "FLAG" nvarchar,
  "TransactionDate" datetime,
  PRIMARY KEY ("EventGuid")
);
CREATE TABLE "OP_HAWB_TRANS" (
  "HAWB_NO" nvarchar NOT NULL,
  "CHECKPOINT_CODE" nvarchar NOT NULL,
  "COMPANY_CODE" nvarchar NOT NULL,
  "STATION_CODE" nvarchar NOT NULL,
  "BATCH_NO" nvarchar NOT NULL,
  "CUSTOMER_CODE" nvarchar,
  "MANIFEST_NO" nvarchar,
  "MAWB_NO" nvarchar,
  "GAWB_NO" nvarchar,
  "TRANS_DATETIME" datetime,
  "ORIGIN_STATION_CODE" nvarchar,
  "DEST_STATION_CODE" nvarchar,
  "ORIGIN_COUNTRY_CODE" nvarchar,
  "DEST_COUNTRY_CODE" nvarchar,
  "TOS_MODE" nvarchar,
  "PACKAGE_TYPE" nvarchar,
  "QUANTITY" int,
  "WEIGHT" decimal,
  "WEIGHT_MODE" nvarchar,
  "BAG_NO" nvarchar,
  "XR1" nvarchar,
  "XR1_AGENT_CODE" nvarchar,
  "XR2" nvarchar,
  "XR2_AGENT_CODE" nvarchar,
  "REMARKS" nvarchar,
  "STATUS" nvarchar,
  "INSERT_TIME_ZONE_ID" nvarchar,
  "INSERT_USER_ID" nvarchar,
  "INSERT_DATE" datetime NOT NULL,
  "UPDATE_TIME_ZONE_ID" nvarchar,
  "UPDATE_USER_ID" nvarchar,
  "UPDATE_DATE" datetime NOT NULL,
  PRIMARY KEY ("HAWB_NO", "CHECKPOINT_CODE", "COMPANY_CODE", "STATION_CODE", "BATCH_NO")
);
