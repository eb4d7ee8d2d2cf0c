DROP FUNCTION IF EXISTS `fn_GetAttendeeName`;
CREATE FUNCTION `fn_GetAttendeeName`(pMemberId INT, pPersonId INT) RETURNS VARCHAR(255) READS SQL DATA
BEGIN
  -- The name of an attendee: the person (a member's friend or family) when one is given, else the
  -- member, both in the system's name format (1: "Last, First M."; other: "First M. Last").
  DECLARE vFirst, vMiddle, vLast VARCHAR(255);
  IF IFNULL(pPersonId, 0) = 0 THEN
    RETURN fn_GetMemberName(pMemberId, fn_GetDefaultNameFormat());
  END IF;
  SELECT TRIM(IFNULL(`fname`, '')), TRIM(IFNULL(`mi`, '')), TRIM(IFNULL(`lname`, ''))
    INTO vFirst, vMiddle, vLast
    FROM `persons` WHERE `id` = pPersonId;
  IF fn_GetDefaultNameFormat() = 1 THEN
    RETURN TRIM(CONCAT(vLast, IF(vLast <> '' AND vFirst <> '', ', ', ''), vFirst, IF(vMiddle <> '', CONCAT(' ', vMiddle), '')));
  END IF;
  RETURN TRIM(CONCAT(vFirst, IF(vMiddle <> '', CONCAT(' ', vMiddle), ''), ' ', vLast));
END;
