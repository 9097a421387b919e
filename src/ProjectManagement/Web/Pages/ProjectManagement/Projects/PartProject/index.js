$(function () {
    var createModal = new abp.ModalManager('/ProjectManagement/Projects/PartProject/CreateModal');
    var editModal = new abp.ModalManager('/ProjectManagement/Projects/PartProject/EditModal');
    var table = $('#PartProjectTable');
    var unitProjectId = null;

    function load() {
        $.getJSON('/api/ics/project-management/projects/part-project', {
            sysNo: $('#SysNo').val(),
            unitProjectId: unitProjectId,
            name: $('#Filter_Name').val()
        }, function (result) {
            table.find('tbody').empty().append(result.items.map(function (partProject) {
                return $('<tr>').append(
                    $('<td>').text(partProject.name),
                    $('<td>').text(partProject.projectName),
                    $('<td>').text(partProject.unitProjectName),
                    $('<td>').text(partProject.description),
                    $('<td>').append($('<button type="button">').text(table.data('edit')).click(function () {
                        editModal.open({ id: partProject.id });
                    })));
            }));
        });
    }

    // The unit-project tree tells which unit project was picked; its projects are only folders.
    $(document).on('pm:picked', function (e, node) {
        if (node.kind !== 'unitProject') {
            return;
        }
        unitProjectId = node.id;
        $('#NewPartProject').prop('disabled', false);
        load();
    });
    $('#PartProjectFilter').submit(function (e) {
        e.preventDefault();
        if (unitProjectId) {
            load();
        }
    });
    $('#NewPartProject').click(function () {
        createModal.open({ unitProjectId: unitProjectId, sysNo: $('#SysNo').val() });
    });
    createModal.onResult(load);
    editModal.onResult(load);
});
