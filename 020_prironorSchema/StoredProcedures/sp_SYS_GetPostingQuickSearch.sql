DROP PROCEDURE IF EXISTS `sp_SYS_GetPostingQuickSearch`;
CREATE PROCEDURE `sp_SYS_GetPostingQuickSearch`(IN `pvFromDate` VARCHAR(4000), IN `pvToDate` VARCHAR(4000), IN `pvAvailabilityId` INT, IN `pvDebitCreditInd` VARCHAR(4000))
BEGIN
  SELECT `id`, `avail_id`, `method_id`, `comments`, `date_posted`, `posting_type_name`, `amount`, `method_abbr`, `check_number`, `associated_to_name`
    FROM `sys_posting_quick_search`
   WHERE (`pvAvailabilityId` IS NULL OR `avail_id` = `pvAvailabilityId`);
END;
