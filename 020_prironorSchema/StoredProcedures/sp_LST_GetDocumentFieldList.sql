DROP PROCEDURE IF EXISTS `sp_LST_GetDocumentFieldList`;
CREATE PROCEDURE `sp_LST_GetDocumentFieldList`(IN `pvWorkspace_Type_Id` VARCHAR(4000), IN `pvDocument_Field_Type` VARCHAR(4000))
BEGIN
  SELECT `column_id`, `display_name`, `column_name`
    FROM `lst_document_field_list`;
END;
