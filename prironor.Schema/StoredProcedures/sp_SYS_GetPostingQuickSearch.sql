DROP PROCEDURE IF EXISTS `sp_SYS_GetPostingQuickSearch`;
CREATE PROCEDURE `sp_SYS_GetPostingQuickSearch`(IN `pvFromDate` DATETIME, IN `pvToDate` DATETIME, IN `pvAvailabilityId` INT, IN `pvDebitCreditInd` VARCHAR(4000))
BEGIN
  -- Postings of members, groups and activities posted between the dates (either may be open),
  -- of one availability type (posting_type.avail_id) and debit/credit side ('B' or empty = both),
  -- with the name of the member, group or activity each belongs to.
  SELECT p.`id`, t.`avail_id`, p.`method_id`, p.`comments`, p.`date_posted`, t.`post_type` AS `posting_type_name`, p.`amount`,
         m.`method_abbr`, p.`check_number`,
         CAST(CASE
                WHEN p.`act_id` IS NOT NULL THEN CONCAT(IFNULL(a.`act_name`, ''), IF(p.`member_id` IS NULL, '', CONCAT(': ', IFNULL(fn_GetMemberName(p.`member_id`, fn_GetDefaultNameFormat()), ''))))
                WHEN p.`group_id` IS NOT NULL THEN c.`clubname`
                WHEN p.`member_id` IS NOT NULL THEN fn_GetMemberName(p.`member_id`, fn_GetDefaultNameFormat())
              END AS CHAR(255)) AS `associated_to_name`
    FROM `postings` p
    LEFT JOIN `posting_type` t ON t.`id` = p.`posting_type_id`
    LEFT JOIN `lst_payment_method_type` m ON m.`id` = p.`method_id`
    LEFT JOIN `clubs` c ON c.`id` = p.`group_id`
    LEFT JOIN `e_activity` a ON a.`id` = p.`act_id`
   WHERE (`pvFromDate` IS NULL OR p.`date_posted` >= DATE(`pvFromDate`))
     AND (`pvToDate` IS NULL OR p.`date_posted` < DATE(`pvToDate`) + INTERVAL 1 DAY)
     AND (`pvAvailabilityId` IS NULL OR t.`avail_id` = `pvAvailabilityId`)
     AND (IFNULL(`pvDebitCreditInd`, '') IN ('', 'B') OR t.`debit_credit_ind` = `pvDebitCreditInd`)
   ORDER BY p.`date_posted`, p.`id`;
END;
