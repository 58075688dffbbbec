CREATE TABLE Emp_Attendence (
    ID int,
    EName nvarchar(100),
    Department nvarchar(100),
    WorkDetail nvarchar(200),
    Sys_Date nvarchar(20),
    Sys_Time nvarchar(20),
    Status nvarchar(20),
    EImage image
);
