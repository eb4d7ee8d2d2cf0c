DROP PROCEDURE IF EXISTS `sp_GRP_GetPostings`;
CREATE PROCEDURE `sp_GRP_GetPostings`(IN `pvGroup_Id` INT, IN `pvAvail_Id` INT)
BEGIN
  -- The group's postings (postings.group_id) of the posting types available in pvAvail_Id
  -- (4 group dues; 0 for all); the type and method names are read from their lists.
  SELECT p.`id`, p.`posting_type_id`, t.`post_type` AS `posting_type_name`, p.`date_posted`, p.`date_recognized`, p.`amount`, p.`method_id`,
         pm.`method_name`, p.`check_number`, p.`comments`, p.`private_comments`, p.`print_receipt_ind`, p.`receipt_nbr`, p.`receipt_book`,
         IFNULL(p.`gen_receipt_ind`, t.`gen_receipt_ind`) AS `gen_receipt_ind`, p.`updated_date`, p.`group_id`
    FROM `postings` p
    LEFT JOIN `posting_type` t ON t.`id` = p.`posting_type_id`
    LEFT JOIN `lst_payment_method_type` pm ON pm.`id` = p.`method_id`
   WHERE p.`group_id` IS NOT NULL
     AND (`pvGroup_Id` IS NULL OR p.`group_id` = `pvGroup_Id`)
     AND (IFNULL(`pvAvail_Id`, 0) = 0 OR t.`avail_id` = `pvAvail_Id`)
   ORDER BY p.`date_posted`, p.`id`;
END;
