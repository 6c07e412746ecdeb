/*
 * Wraps an Employee entity for editing. Code, name, work email, job title and the active flag pass
 * to the entity through SetProperty. The account link is set by assigning User, whose setter also
 * copies the user's Id into the private UserId, so the key and the navigation change together.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class EmployeeModel : BaseEntityModel<Employee, EmployeeModel>, IFactory<Employee, EmployeeModel>
{
    public EmployeeModel() : this(new Employee())
    {
    }

    public EmployeeModel(Employee employee) : base(employee)
    {
    }

    public static EmployeeModel New(Employee e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string WorkEmail
    {
        get => _entity.WorkEmail;
        set => SetProperty(_entity.WorkEmail, value, _entity, (u, n) => u.WorkEmail = n);
    }

    public string JobTitle
    {
        get => _entity.JobTitle;
        set => SetProperty(_entity.JobTitle, value, _entity, (u, n) => u.JobTitle = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Guid? UserId
    {
        get => _entity.UserId;
        // Private, so UserId can only follow the User property.
        private set => SetProperty(_entity.UserId, value, _entity, (u, n) => u.UserId = n);
    }

    public User? User
    {
        get => _entity.User;
        set
        {
            // The navigation is written first, then the key; null clears both.
            SetProperty(_entity.User, value, _entity, (u, n) => u.User = n);
            UserId = value?.Id;
        }
    }
}
