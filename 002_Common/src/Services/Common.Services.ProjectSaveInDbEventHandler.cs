/*
 * Handler shapes for a database project save and for a nullable color change.
 */
namespace Common.Services
{
    using System;

    using Common.Services;

    public delegate void ProjectSaveInDBEventHandler(object sender, int projectId, Guid userId, string comment, bool isLogOut);

    public delegate void ColorChangeEventHandler(object sender, int? color);
}
