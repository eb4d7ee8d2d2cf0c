DROP PROCEDURE IF EXISTS `sp_ACT_UnattendedCheckout`;
CREATE PROCEDURE `sp_ACT_UnattendedCheckout`(IN `pvMemberId` INT, IN `pvPersonId` INT, IN `pvActivityId` INT, IN `pvCheckOutDate` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- Checks out the open attendance of the member (pvPersonId 0) or of the member's person at the activity.
  UPDATE act_attendance SET attend_end_date = pvCheckOutDate, updated_date = NOW()
   WHERE attend_act_id = pvActivityId AND attend_member_id = pvMemberId
     AND IFNULL(attend_person_id, 0) = IFNULL(pvPersonId, 0) AND attend_end_date IS NULL;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
