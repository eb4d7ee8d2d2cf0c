DROP PROCEDURE IF EXISTS `sp_MEM_GetPostings`;
CREATE PROCEDURE `sp_MEM_GetPostings`(IN `pvMember_Id` INT, IN `pvAvail_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `posting_type_id`, `posting_type_name`, `date_posted`, `date_recognized`, `amount`, `method_id`, `method_name`, `check_number`, `comments`, `private_comments`, `print_receipt`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `member_id`, `status_id`, `status_name`
    FROM `postings`
   WHERE (`pvMember_Id` IS NULL OR `member_id` = `pvMember_Id`);
END;
