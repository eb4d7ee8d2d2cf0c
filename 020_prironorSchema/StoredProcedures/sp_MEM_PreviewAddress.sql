DROP PROCEDURE IF EXISTS `sp_MEM_PreviewAddress`;
CREATE PROCEDURE `sp_MEM_PreviewAddress`(IN `pvMember_ID` VARCHAR(4000), IN `pvGeneric` VARCHAR(4000))
BEGIN
  SELECT `formatted_address`, `city`, `state`, `county`, `zip`, `country_name`
    FROM `mem_address`;
END;
