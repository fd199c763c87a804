-- The table that Mono's SqliteMembershipProvider reads and writes.
CREATE TABLE Users (
    pId GUID NOT NULL PRIMARY KEY,
    Username VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    Email VARCHAR(128) NOT NULL,
    Comment VARCHAR(128) NULL,
    Password VARCHAR(255) NOT NULL,
    PasswordQuestion VARCHAR(255) NULL,
    PasswordAnswer VARCHAR(255) NULL,
    IsApproved BOOLEAN NULL,
    LastActivityDate DATETIME NULL,
    LastLoginDate DATETIME NULL,
    LastPasswordChangedDate DATETIME NULL,
    CreationDate DATETIME NULL,
    IsOnLine BOOLEAN NULL,
    IsLockedOut BOOLEAN NULL,
    LastLockedOutDate DATETIME NULL,
    FailedPasswordAttemptCount INTEGER NULL,
    FailedPasswordAttemptWindowStart DATETIME NULL,
    FailedPasswordAnswerAttemptCount INTEGER NULL,
    FailedPasswordAnswerAttemptWindowStart DATETIME NULL,
    UNIQUE (Username, ApplicationName)
);
