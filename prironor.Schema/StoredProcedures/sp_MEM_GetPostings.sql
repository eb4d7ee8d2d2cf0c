DROP PROCEDURE IF EXISTS `sp_MEM_GetPostings`;
CREATE PROCEDURE `sp_MEM_GetPostings`(IN `pvMember_Id` INT, IN `pvAvail_Id` INT)
BEGIN
  -- The member's postings of the posting types available in pvAvail_Id (1 dues, 2 donations; 0 for all);
  -- the type, method and status names are read from their lists.
  SELECT p.`id`, p.`posting_type_id`, t.`post_type` AS `posting_type_name`, p.`date_posted`, p.`date_recognized`, p.`amount`, p.`method_id`,
         pm.`method_name`, p.`check_number`, p.`comments`, p.`private_comments`, p.`print_receipt_ind`, p.`receipt_nbr`, p.`receipt_book`,
         IFNULL(p.`gen_receipt_ind`, t.`gen_receipt_ind`) AS `gen_receipt_ind`, p.`updated_date`, p.`member_id`, p.`status_id`, s.`statusname` AS `status_name`
    FROM `postings` p
    LEFT JOIN `posting_type` t ON t.`id` = p.`posting_type_id`
    LEFT JOIN `lst_payment_method_type` pm ON pm.`id` = p.`method_id`
    LEFT JOIN `lst_status` s ON s.`id` = p.`status_id`
   WHERE (`pvMember_Id` IS NULL OR p.`member_id` = `pvMember_Id`)
     AND (IFNULL(`pvAvail_Id`, 0) = 0 OR t.`avail_id` = `pvAvail_Id`)
   ORDER BY p.`date_posted`, p.`id`;
END;
