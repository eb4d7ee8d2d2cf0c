DROP FUNCTION IF EXISTS `fn_GetCustomFieldColumnId`;
CREATE FUNCTION `fn_GetCustomFieldColumnId`(pDefinitionId INT) RETURNS INT DETERMINISTIC
BEGIN
  -- The column id a custom field definition has in the column catalogue: above the built-in
  -- columns' ids, so the two never meet.
  RETURN 100000 + pDefinitionId;
END;
