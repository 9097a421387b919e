// Builds the tree of the projects of each .pm-project-tree's SysNo. A click on a project triggers
// 'pm:picked' with its node ({ id, name, kind: 'project' }).
$(function () {
    $('.pm-project-tree').each(function () {
        var tree = $(this);
        $.getJSON('/api/ics/project-management/projects/project-info', { sysNo: tree.data('sysNo') }, function (projects) {
            $.fn.zTree.init(tree, {
                callback: { onClick: function (e, treeId, node) { tree.trigger('pm:picked', node); } }
            }, projects.items.map(function (project) {
                return { id: project.id, name: project.name, kind: 'project' };
            }));
        });
    });
});
