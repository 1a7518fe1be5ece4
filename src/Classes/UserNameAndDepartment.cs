namespace SalesDataService.Classes
{
    /// <summary>
    /// A user's name and department.
    /// </summary>
    public class UserNameAndDepartment
    {
        public string Name { get; set; }
        public string Department { get; set; }
    }
}
