DROP PROCEDURE IF EXISTS `sp_MEM_GetQuickSearch`;
CREATE PROCEDURE `sp_MEM_GetQuickSearch`(IN `pvFirstName` VARCHAR(255), IN `pvLastName` VARCHAR(4000), IN `pvCompanyName` VARCHAR(4000), IN `pvCityId` VARCHAR(4000), IN `pvStateId` VARCHAR(4000), IN `pvPostalCode` VARCHAR(4000), IN `pvCountyId` VARCHAR(4000))
BEGIN
  SELECT `id`, `fullname`, `email`, `statusname`, `display_name`, `first_name`
    FROM `mem_quick_search`
   WHERE (`pvFirstName` IS NULL OR `first_name` = `pvFirstName`);
END;
