// Builds the tree of projects > unit projects of each .pm-unit-project-tree's SysNo. A click on a node
// triggers 'pm:picked' with it ({ id, name, kind: 'project' or 'unitProject' }).
$(function () {
    $('.pm-unit-project-tree').each(function () {
        var tree = $(this);
        var query = { sysNo: tree.data('sysNo') };
        $.when(
            $.getJSON('/api/ics/project-management/projects/project-info', query),
            $.getJSON('/api/ics/project-management/projects/unit-project', query)
        ).done(function (projects, unitProjects) {
            $.fn.zTree.init(tree, {
                data: { simpleData: { enable: true } },
                callback: { onClick: function (e, treeId, node) { tree.trigger('pm:picked', node); } }
            }, projects[0].items.map(function (project) {
                return { id: project.id, name: project.name, kind: 'project', isParent: true };
            }).concat(unitProjects[0].items.map(function (unitProject) {
                return { id: unitProject.id, pId: unitProject.projectId, name: unitProject.name, kind: 'unitProject' };
            })));
        });
    });
});
