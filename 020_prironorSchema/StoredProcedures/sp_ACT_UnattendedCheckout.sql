DROP PROCEDURE IF EXISTS `sp_ACT_UnattendedCheckout`;
CREATE PROCEDURE `sp_ACT_UnattendedCheckout`(IN `pvMemberId` INT, IN `pvPersonId` INT, IN `pvActivityId` INT, IN `pvCheckOutDate` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  UPDATE act_attendance SET attend_end_date = pvCheckOutDate, updated_date = NOW()
   WHERE attend_act_id = pvActivityId AND attend_member_id = pvMemberId
     AND (pvPersonId IS NULL OR pvPersonId = 0 OR attend_person_id = pvPersonId) AND attend_end_date IS NULL;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
