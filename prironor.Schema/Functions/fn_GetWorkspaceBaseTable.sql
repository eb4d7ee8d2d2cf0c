DROP FUNCTION IF EXISTS `fn_GetWorkspaceBaseTable`;
CREATE FUNCTION `fn_GetWorkspaceBaseTable`(pWorkspaceTypeId INT) RETURNS VARCHAR(64) DETERMINISTIC
BEGIN
  -- The table whose rows a workspace lists (WorkspaceTypeEnum): members for the membership list,
  -- its documents and reports; clubs for the groups; e_activity for the activities; postings for
  -- the posting reports. NULL for any other workspace.
  RETURN CASE
    WHEN pWorkspaceTypeId IN (1, 102, 104) THEN 'members'
    WHEN pWorkspaceTypeId IN (2, 103, 105) THEN 'clubs'
    WHEN pWorkspaceTypeId IN (3, 106) THEN 'e_activity'
    WHEN pWorkspaceTypeId = 107 THEN 'postings'
  END;
END;
