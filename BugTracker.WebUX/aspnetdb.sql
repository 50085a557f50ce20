-- Tables Mono's SqliteMembershipProvider and SqliteRoleProvider read and write (App_Data/aspnetdb.sqlite).
CREATE TABLE Users (
  pId UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
  Username VARCHAR(255) NOT NULL,
  ApplicationName VARCHAR(255) NOT NULL,
  Email VARCHAR(128),
  Comment VARCHAR(128),
  Password VARCHAR(255) NOT NULL,
  PasswordQuestion VARCHAR(255),
  PasswordAnswer VARCHAR(255),
  IsApproved BOOLEAN,
  LastActivityDate DATETIME,
  LastLoginDate DATETIME,
  LastPasswordChangedDate DATETIME,
  CreationDate DATETIME,
  IsLockedOut BOOLEAN,
  LastLockedOutDate DATETIME,
  FailedPasswordAttemptCount INTEGER,
  FailedPasswordAttemptWindowStart DATETIME,
  FailedPasswordAnswerAttemptCount INTEGER,
  FailedPasswordAnswerAttemptWindowStart DATETIME,
  UNIQUE (Username, ApplicationName)
);
CREATE TABLE Roles (
  Rolename VARCHAR(255) NOT NULL,
  ApplicationName VARCHAR(255) NOT NULL,
  PRIMARY KEY (Rolename, ApplicationName)
);
CREATE TABLE UsersInRoles (
  Username VARCHAR(255) NOT NULL,
  Rolename VARCHAR(255) NOT NULL,
  ApplicationName VARCHAR(255) NOT NULL,
  PRIMARY KEY (Username, Rolename, ApplicationName)
);
