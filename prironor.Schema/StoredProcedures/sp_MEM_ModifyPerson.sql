DROP PROCEDURE IF EXISTS `sp_MEM_ModifyPerson`;
CREATE PROCEDURE `sp_MEM_ModifyPerson`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvdob` DATETIME, IN `pvice_contact` VARCHAR(255), IN `pvice_phone` VARCHAR(255), IN `pvwork_phone` VARCHAR(255), IN `pvemail` VARCHAR(255), IN `pvlname` VARCHAR(255), IN `pvfname` VARCHAR(255), IN `pvname_suffix` VARCHAR(255), IN `pvmember_id` INT, IN `pvname_prefix` VARCHAR(255), IN `pvmi` VARCHAR(255), IN `pvcomments` TEXT, IN `pvsearch_ind` CHAR(1), IN `pvdisplay_id` VARCHAR(25), IN `pvphoto` VARCHAR(255), IN `pvrel_type_id` INT, IN `pvgender_id` INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `persons` (`dob`, `ice_contact`, `ice_phone`, `work_phone`, `email`, `lname`, `fname`, `name_suffix`, `member_id`, `name_prefix`, `mi`, `comments`, `search_ind`, `display_id`, `photo`, `rel_type_id`, `gender_id`) VALUES (`pvdob`, `pvice_contact`, `pvice_phone`, `pvwork_phone`, `pvemail`, `pvlname`, `pvfname`, `pvname_suffix`, `pvmember_id`, `pvname_prefix`, `pvmi`, `pvcomments`, `pvsearch_ind`, `pvdisplay_id`, `pvphoto`, `pvrel_type_id`, `pvgender_id`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `persons` (`id`, `dob`, `ice_contact`, `ice_phone`, `work_phone`, `email`, `lname`, `fname`, `name_suffix`, `member_id`, `name_prefix`, `mi`, `comments`, `search_ind`, `display_id`, `photo`, `rel_type_id`, `gender_id`) VALUES (`pvid`, `pvdob`, `pvice_contact`, `pvice_phone`, `pvwork_phone`, `pvemail`, `pvlname`, `pvfname`, `pvname_suffix`, `pvmember_id`, `pvname_prefix`, `pvmi`, `pvcomments`, `pvsearch_ind`, `pvdisplay_id`, `pvphoto`, `pvrel_type_id`, `pvgender_id`)
      ON DUPLICATE KEY UPDATE `dob` = VALUES(`dob`), `ice_contact` = VALUES(`ice_contact`), `ice_phone` = VALUES(`ice_phone`), `work_phone` = VALUES(`work_phone`), `email` = VALUES(`email`), `lname` = VALUES(`lname`), `fname` = VALUES(`fname`), `name_suffix` = VALUES(`name_suffix`), `member_id` = VALUES(`member_id`), `name_prefix` = VALUES(`name_prefix`), `mi` = VALUES(`mi`), `comments` = VALUES(`comments`), `search_ind` = VALUES(`search_ind`), `display_id` = VALUES(`display_id`), `photo` = VALUES(`photo`), `rel_type_id` = VALUES(`rel_type_id`), `gender_id` = VALUES(`gender_id`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `persons` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
