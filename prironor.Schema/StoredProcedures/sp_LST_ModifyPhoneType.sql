DROP PROCEDURE IF EXISTS `sp_LST_ModifyPhoneType`;
CREATE PROCEDURE `sp_LST_ModifyPhoneType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvdescription` VARCHAR(50), IN `pvdefault_hm_ind` CHAR(1), IN `pvdefault_wk_ind` CHAR(1), IN `pvdefault_oth_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_phone_type` (`description`, `default_hm_ind`, `default_wk_ind`, `default_oth_ind`) VALUES (`pvdescription`, `pvdefault_hm_ind`, `pvdefault_wk_ind`, `pvdefault_oth_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_phone_type` (`id`, `description`, `default_hm_ind`, `default_wk_ind`, `default_oth_ind`) VALUES (`pvid`, `pvdescription`, `pvdefault_hm_ind`, `pvdefault_wk_ind`, `pvdefault_oth_ind`)
      ON DUPLICATE KEY UPDATE `description` = VALUES(`description`), `default_hm_ind` = VALUES(`default_hm_ind`), `default_wk_ind` = VALUES(`default_wk_ind`), `default_oth_ind` = VALUES(`default_oth_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_phone_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
