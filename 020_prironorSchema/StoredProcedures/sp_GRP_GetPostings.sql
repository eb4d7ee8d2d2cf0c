DROP PROCEDURE IF EXISTS `sp_GRP_GetPostings`;
CREATE PROCEDURE `sp_GRP_GetPostings`(IN `pvGroup_Id` INT, IN `pvAvail_Id` VARCHAR(4000))
BEGIN
  SELECT `id`, `posting_type_id`, `posting_type_name`, `date_posted`, `date_recognized`, `amount`, `method_id`, `method_name`, `check_number`, `comments`, `private_comments`, `print_receipt`, `receipt_nbr`, `receipt_book`, `gen_receipt_ind`, `updated_date`, `group_id`
    FROM `grp_posting`
   WHERE (`pvGroup_Id` IS NULL OR `group_id` = `pvGroup_Id`);
END;
