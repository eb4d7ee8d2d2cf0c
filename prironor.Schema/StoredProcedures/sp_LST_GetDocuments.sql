DROP PROCEDURE IF EXISTS `sp_LST_GetDocuments`;
CREATE PROCEDURE `sp_LST_GetDocuments`()
BEGIN
  SELECT `id`, `document_name`, `workspace_type_id`, `ansi_ind`, `document_data`, `updated_date`
    FROM `bdata_doc`;
END;
